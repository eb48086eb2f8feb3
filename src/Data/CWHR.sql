-- CWHR database: schema and a small sample data set. The build turns this file into Data/CWHR.sdf (SQLite).
-- Column types and collations keep the program's SQL unchanged on SQLite: MODEL holds the text True/False,
-- HAB_SIZE and HAB_CC ignore trailing blanks (HAB_CC = ' ' finds ''), and codes and names compare without case.

CREATE TABLE SPECIES2 (
    ID TEXT PRIMARY KEY COLLATE NOCASE, NAME TEXT COLLATE NOCASE, SCI_NAME TEXT COLLATE NOCASE, TNC_ID TEXT COLLATE NOCASE,
    CLASS TEXT, ORDER_ TEXT, FAMILY TEXT, TAXA_SORT INTEGER, MODEL TEXT NOT NULL, INTRO TEXT COLLATE NOCASE,
    MIGRATION TEXT, DAILY_ACT TEXT, SEAS_ACT TEXT,
    FED_END TEXT, FED_THR TEXT, CAL_END TEXT, CAL_THR TEXT, CAL_FU_PRO TEXT, CAL_PRO TEXT, CAL_SSC TEXT, FED_PR_END TEXT,
    FED_PR_THR TEXT, FED_CAN TEXT, BLM_SEN TEXT, FS_SEN TEXT, CDF_SEN TEXT, HARVEST TEXT);
CREATE TABLE SUBS (
    ID TEXT COLLATE NOCASE, SUBSP_NAME TEXT COLLATE NOCASE,
    FED_END TEXT, FED_THR TEXT, CAL_END TEXT, CAL_THR TEXT, CAL_FU_PRO TEXT, CAL_PRO TEXT, CAL_SSC TEXT, FED_PR_END TEXT,
    FED_PR_THR TEXT, FED_CAN TEXT, BLM_SEN TEXT, FS_SEN TEXT, CDF_SEN TEXT, HARVEST TEXT);
CREATE TABLE docIDs (DocumentID INTEGER, CWHRCode TEXT COLLATE NOCASE, Title TEXT, Subject TEXT);
CREATE TABLE LOCNAMES (LOC_CODE TEXT PRIMARY KEY COLLATE NOCASE, LOC_NAME TEXT COLLATE NOCASE, CAT_NAME TEXT COLLATE NOCASE);
CREATE TABLE LOCATION (ID TEXT COLLATE NOCASE, LOC_CODE TEXT COLLATE NOCASE, LOC_SEASON TEXT COLLATE NOCASE, UNIQUE (ID, LOC_CODE));
CREATE TABLE HABCODES (HAB_CODE TEXT PRIMARY KEY COLLATE NOCASE, HAB_NAME TEXT COLLATE NOCASE, HAB_SELECT TEXT COLLATE NOCASE,
    SERAL_TYPE INTEGER NOT NULL);
CREATE TABLE HABSTAGE (TYPE1 TEXT, TYPE2 TEXT, TYPE3 TEXT);
CREATE TABLE HABITAT (ID TEXT COLLATE NOCASE, HAB_CODE TEXT COLLATE NOCASE, HAB_SEASON TEXT COLLATE NOCASE,
    HAB_SIZE TEXT NOT NULL DEFAULT '' COLLATE RTRIM, HAB_CC TEXT NOT NULL DEFAULT '' COLLATE RTRIM,
    REPRO TEXT COLLATE NOCASE, COVER TEXT COLLATE NOCASE, FEEDING TEXT COLLATE NOCASE);
CREATE TABLE COHABS (HAB_CODE TEXT COLLATE NOCASE, LOC_CODE TEXT COLLATE NOCASE);
CREATE TABLE ELECODES (ELEM_CODE TEXT COLLATE NOCASE, DECAY TEXT COLLATE NOCASE, ELEM_NAME TEXT COLLATE NOCASE,
    CAT_NAME TEXT COLLATE NOCASE, DEFINITION TEXT);
CREATE TABLE ELEMENT (ID TEXT COLLATE NOCASE, ELEM_CODE TEXT COLLATE NOCASE, DECAY TEXT COLLATE NOCASE,
    REPRO TEXT COLLATE NOCASE, COVER TEXT COLLATE NOCASE, FEEDING TEXT COLLATE NOCASE);
CREATE TABLE FUZZYVAL (HAB_CODE TEXT COLLATE NOCASE, CLASS_TYPE TEXT COLLATE NOCASE, CLASS_NUM INTEGER,
    ONE DOUBLE, TWO DOUBLE, THREE DOUBLE, FOUR DOUBLE);

INSERT INTO SPECIES2 (ID, NAME, SCI_NAME, TNC_ID, CLASS, ORDER_, FAMILY, TAXA_SORT, MODEL, INTRO, MIGRATION, DAILY_ACT, SEAS_ACT,
    FED_END, FED_THR, CAL_END, CAL_THR, CAL_FU_PRO, CAL_PRO, CAL_SSC, FED_PR_END, FED_PR_THR, FED_CAN, BLM_SEN, FS_SEN, CDF_SEN, HARVEST) VALUES
('A001', 'CALIFORNIA TIGER SALAMANDER', 'Ambystoma californiense', 'AAAAA01180', 'AMPHIBIA', 'CAUDATA', 'AMBYSTOMATIDAE', 10, 'True', 'NATIVE', 'L', 'N', 'A',
    NULL, 'X', NULL, 'X', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
('R001', 'WESTERN POND TURTLE', 'Emys marmorata', 'ARAAD02030', 'REPTILIA', 'TESTUDINES', 'EMYDIDAE', 20, 'False', 'NATIVE', 'N', 'D', 'H',
    NULL, NULL, NULL, NULL, NULL, NULL, 'X', NULL, NULL, NULL, 'X', 'X', NULL, NULL),
('B001', 'BALD EAGLE', 'Haliaeetus leucocephalus', 'ABNKC10010', 'AVES', 'ACCIPITRIFORMES', 'ACCIPITRIDAE', 30, 'True', 'NATIVE', 'D', 'D', 'Y',
    NULL, NULL, 'X', NULL, 'X', NULL, NULL, NULL, NULL, NULL, NULL, 'X', 'X', NULL),
('B002', 'EUROPEAN STARLING', 'Sturnus vulgaris', 'ABPBK01010', 'AVES', 'PASSERIFORMES', 'STURNIDAE', 40, 'True', 'INTROD', 'N', 'D', 'Y',
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
('M001', 'MULE DEER', 'Odocoileus hemionus', 'AMALC02010', 'MAMMALIA', 'ARTIODACTYLA', 'CERVIDAE', 50, 'True', 'NATIVE', 'L', 'C', 'Y',
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'X');

INSERT INTO SUBS (ID, SUBSP_NAME, FED_END, FED_THR, CAL_THR, CAL_END, CAL_FU_PRO, FS_SEN, CDF_SEN, HARVEST) VALUES
('A001', 'ALL', NULL, 'X', 'X', NULL, NULL, NULL, NULL, NULL),
('A001', 'SANTA BARBARA COUNTY DPS', 'X', NULL, 'X', NULL, NULL, NULL, NULL, NULL),
('B001', 'ALL', NULL, NULL, NULL, 'X', 'X', 'X', 'X', NULL),
('M001', 'ALL', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'X');

INSERT INTO docIDs (DocumentID, CWHRCode, Title, Subject) VALUES
(1001, 'A001', 'Life History - California Tiger Salamander', NULL),
(1002, 'A001', 'Range Map - California Tiger Salamander', 'A001 ALL'),
(1003, 'A001', 'Range Map - Santa Barbara County DPS', 'A001 SANTABARBARACOUNTYDPS'),
(1004, 'B001', 'Life History - Bald Eagle', NULL),
(1005, 'B001', 'Range Map - Bald Eagle', 'B001 ALL'),
(1006, 'B002', 'Life History - European Starling', NULL),
(1007, 'M001', 'Life History - Mule Deer', NULL),
(1008, 'M001', 'Range Map - Mule Deer', 'M001 ALL');

INSERT INTO LOCNAMES (LOC_CODE, LOC_NAME, CAT_NAME) VALUES
('06001', 'ALAMEDA', 'COUNTY'), ('06037', 'LOS ANGELES', 'COUNTY'), ('06083', 'SANTA BARBARA', 'COUNTY'),
('261A', 'CENTRAL CALIFORNIA COAST', 'USDA ECOREGION'), ('M261E', 'SIERRA NEVADA', 'USDA ECOREGION'),
('0507', 'LOS PADRES', 'NATIONAL FOREST'), ('0515', 'SIERRA', 'NATIONAL FOREST'),
('HR02', 'SAN FRANCISCO BAY', 'HYDROLOGIC REGION'), ('HR03', 'CENTRAL COAST', 'HYDROLOGIC REGION');

INSERT INTO LOCATION (ID, LOC_CODE, LOC_SEASON) VALUES
('A001', '06001', 'Y'), ('A001', '06083', 'Y'), ('A001', '261A', 'Y'), ('A001', '0507', 'Y'), ('A001', 'HR03', 'Y'),
('R001', '06001', 'Y'), ('R001', 'HR02', 'Y'),
('B001', '06037', 'W'), ('B001', '261A', 'W'), ('B001', '0515', 'W'), ('B001', 'M261E', 'S'), ('B001', 'HR02', 'M'),
('B002', '06001', 'Y'), ('B002', '06037', 'Y'), ('B002', '261A', 'Y'), ('B002', 'HR02', 'Y'),
('M001', '06083', 'Y'), ('M001', 'M261E', 'S'), ('M001', '0507', 'S'), ('M001', '0515', 'W'), ('M001', 'HR03', 'Y');

INSERT INTO HABCODES (HAB_CODE, HAB_NAME, HAB_SELECT, SERAL_TYPE) VALUES
('SMC', 'SIERRAN MIXED CONIFER', 'TCO', 1), ('VOW', 'VALLEY OAK WOODLAND', 'THW', 1),
('AGS', 'ANNUAL GRASSLAND', 'AGR', 2), ('LAC', 'LACUSTRINE', 'AAL', 3), ('URB', 'URBAN', 'URB', 0);

INSERT INTO HABSTAGE (TYPE1, TYPE2, TYPE3) VALUES
('1 Seedling Tree', '1S Short Herb Sparse', '1 Limnetic'),
('2S Sapling Tree Sparse', '1P Short Herb Open', '2M Submerged Mud'),
('2P Sapling Tree Open', '1M Short Herb Moderate', '2S Submerged Sand'),
('2M Sapling Tree Moderate', '1D Short Herb Dense', NULL),
('2D Sapling Tree Dense', '2S Tall Herb Sparse', NULL),
('3S Pole Tree Sparse', '2P Tall Herb Open', NULL),
('3P Pole Tree Open', '2M Tall Herb Moderate', NULL),
('3M Pole Tree Moderate', '2D Tall Herb Dense', NULL),
('3D Pole Tree Dense', NULL, NULL),
('4S Small Tree Sparse', NULL, NULL),
('4P Small Tree Open', NULL, NULL),
('4M Small Tree Moderate', NULL, NULL),
('4D Small Tree Dense', NULL, NULL),
('5S Medium/Large Tree Sparse', NULL, NULL),
('5P Medium/Large Tree Open', NULL, NULL),
('5M Medium/Large Tree Moderate', NULL, NULL),
('5D Medium/Large Tree Dense', NULL, NULL),
('6 Multi-storied Tree', NULL, NULL);

INSERT INTO HABITAT (ID, HAB_CODE, HAB_SEASON, HAB_SIZE, HAB_CC, REPRO, COVER, FEEDING) VALUES
('A001', 'AGS', 'Y', '1', 'S', 'H', 'H', 'H'), ('A001', 'AGS', 'Y', '2', 'P', 'M', 'H', 'M'),
('A001', 'VOW', 'Y', '1', '', '', 'L', 'M'), ('A001', 'VOW', 'Y', '4', 'P', 'L', 'M', 'M'),
('A001', 'LAC', 'Y', '1', '', 'H', 'L', 'M'),
('R001', 'LAC', 'Y', '2', 'M', 'H', 'H', 'H'),
('B001', 'SMC', 'W', '5', 'M', 'M', 'H', 'M'), ('B001', 'SMC', 'W', '6', '', 'H', 'H', 'M'),
('B001', 'LAC', 'Y', '1', '', '', 'L', 'H'),
('B002', 'AGS', 'Y', '1', 'S', '', 'L', 'H'), ('B002', 'AGS', 'Y', '2', 'D', '', 'M', 'H'),
('B002', 'VOW', 'Y', '4', 'M', 'M', 'M', 'M'), ('B002', 'URB', 'Y', '', '', 'H', 'M', 'H'),
('M001', 'VOW', 'Y', '4', 'M', 'M', 'H', 'H'), ('M001', 'VOW', 'Y', '5', 'M', 'H', 'H', 'H'),
('M001', 'SMC', 'S', '4', 'P', 'M', 'M', 'H'), ('M001', 'SMC', 'S', '5', 'D', 'L', 'H', 'M'),
('M001', 'AGS', 'Y', '2', 'M', 'L', 'L', 'H');

INSERT INTO COHABS (HAB_CODE, LOC_CODE) VALUES
('AGS', '06001'), ('AGS', '06037'), ('AGS', '06083'), ('AGS', '261A'), ('AGS', 'HR02'), ('AGS', 'HR03'),
('VOW', '06001'), ('VOW', '06083'), ('VOW', '261A'), ('VOW', '0507'), ('VOW', 'HR03'),
('SMC', 'M261E'), ('SMC', '0515'), ('SMC', '0507'),
('LAC', '06001'), ('LAC', '06037'), ('LAC', 'HR02'), ('LAC', 'M261E'),
('URB', '06001'), ('URB', '06037');

INSERT INTO ELECODES (ELEM_CODE, DECAY, ELEM_NAME, CAT_NAME, DEFINITION) VALUES
('ACORN', '', 'ACORNS', 'VEGETATIVE DIET ELEMENTS', 'Fruit of oaks, eaten on the tree or from the ground'),
('INSECT', '', 'INSECTS', 'ANIMAL DIET ELEMENTS', 'Insects in any life stage, on land or in water'),
('SHRUB', '', 'SHRUBS', 'LIVE VEGETATIVE COVER', 'Woody plants under 5 m tall, usually with several stems'),
('SNAG', '1', 'SNAGS', 'DEAD/DECADENT VEGETATIVE COVER', 'Standing dead tree, hard, bark and limbs in place'),
('SNAG', '3', 'SNAGS', 'DEAD/DECADENT VEGETATIVE COVER', 'Standing dead tree, soft, most bark and limbs gone'),
('EDGE', '', 'HABITAT EDGE', 'HABITAT EDGE ELEMENTS', 'The boundary between two habitats'),
('BURROW', '', 'BURROWS', 'PHYSICAL ELEMENTS', 'Holes dug in the ground by animals'),
('PONDS', '', 'PONDS AND VERNAL POOLS', 'AQUATIC ELEMENTS', 'Standing water, seasonal or permanent'),
('BLDG', '', 'BUILDINGS', 'HUMAN ELEMENTS', 'Structures built by people');

INSERT INTO ELEMENT (ID, ELEM_CODE, DECAY, REPRO, COVER, FEEDING) VALUES
('A001', 'PONDS', '', 'E', NULL, NULL), ('A001', 'BURROW', '', NULL, 'E', NULL), ('A001', 'INSECT', '', NULL, NULL, 'S'),
('R001', 'PONDS', '', 'E', 'E', 'E'),
('B001', 'SNAG', '3', 'P', 'S', NULL), ('B001', 'PONDS', '', NULL, NULL, 'S'),
('B002', 'SNAG', '1', 'S', NULL, NULL), ('B002', 'BLDG', '', 'S', 'P', NULL), ('B002', 'INSECT', '', NULL, NULL, 'P'),
('M001', 'SHRUB', '', NULL, 'S', 'S'), ('M001', 'ACORN', '', NULL, NULL, 'P'), ('M001', 'EDGE', '', NULL, NULL, 'P');

INSERT INTO FUZZYVAL (HAB_CODE, CLASS_TYPE, CLASS_NUM, ONE, TWO, THREE, FOUR) VALUES
('AGS', 'SC', 1, 0, 0, 10, 20), ('AGS', 'SC', 2, 10, 20, 100, 100),
('AGS', 'CC', 0, 0, 0, 0, 5), ('AGS', 'CC', 1, 0, 5, 15, 20), ('AGS', 'CC', 2, 15, 20, 35, 40),
('AGS', 'CC', 3, 35, 40, 55, 60), ('AGS', 'CC', 4, 55, 60, 100, 100),
('VOW', 'SC', 1, 0, 0, 0.5, 1), ('VOW', 'SC', 2, 0.5, 1, 5, 6), ('VOW', 'SC', 3, 5, 6, 10, 11),
('VOW', 'SC', 4, 10, 11, 23, 24), ('VOW', 'SC', 5, 23, 24, 100, 100),
('VOW', 'CC', 0, 0, 0, 0, 5), ('VOW', 'CC', 1, 0, 5, 20, 25), ('VOW', 'CC', 2, 20, 25, 35, 40),
('VOW', 'CC', 3, 35, 40, 55, 60), ('VOW', 'CC', 4, 55, 60, 100, 100);
