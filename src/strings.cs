/*
 * Turns short codes and labels for species and habitat records into display text: listing status,
 * season, activity, element importance and habitat stage definitions. Lookups run in two steps. A
 * code method (getStatusString, getLocHabSeasString, getMvmtString, getDailyString or
 * getSeasonalString) turns a letter or token into a label. A definition method (getStatusDef,
 * getSeasonDef or activityDefinition) then turns that label into a longer explanation. Every
 * member is static and the methods keep no state between calls, so they can be called in any
 * order; matching is exact and case-sensitive, and unmatched input gives an empty string, null or
 * a default label depending on the method.
 */
namespace CWHR
{
    /// <summary>
    /// All members are static, so callers use them through the type name and never need an
    /// instance.
    /// </summary>
    class strings
    {

        /// <summary>
        /// Version kept as text rather than a number; it is public static and not readonly, so any
        /// code in the program can reassign it at run time.
        /// </summary>
        public static string version = "9.0";

        /// <summary>
        /// Long definition for the level that getElemImportanceString returns as "essential" for
        /// code "E"; the two literals joined with + form a single string.
        /// </summary>
        public static string essentialImportanceDef = "The element must be present within the home range of a species " +
                "for the species to be present.";

        /// <summary>
        /// Definition for code "S" ("secondary"): unlike the essential case, the element may be
        /// missing if another secondarily essential element serving the same function is present.
        /// </summary>
        public static string secondaryImportanceDef = "The element must be present within the home range of a species " +
                "for the species to be present unless it is compensated by the presense of another secondarily essential " +
                "element that serves the same function to the species";

        /// <summary>
        /// Definition for code "P" ("preferred"); the field is named preferredImpotanceDef, so any
        /// reference must use that exact spelling.
        /// </summary>
        public static string preferredImpotanceDef = "The element is used by the species to a greater degree than what " +
                "would be expected from its abundance; the element enhances the value of the habitat, but is not " +
                "essential for the species presence.";

        /// <summary>
        /// Expands a status label, as produced by getStatusString, into its legal or agency basis.
        /// Example: getStatusString("CAL_THR") gives "California Threatened", and passing that here
        /// gives "State Listed Threatened".
        /// </summary>
        public static string getStatusDef(string text)
        {
            // Starts as null, so a label not listed below comes back as null rather than empty.
            // That includes the empty string getStatusString returns for an unknown token, so
            // callers must check for null.
            string stype = null;
            // Each test is a separate if, not else-if, so every comparison runs even after a
            // match; the labels are all distinct, so at most one assignment happens. String ==
            // compares values ordinally and is false for null, so a null label does not throw.
            if (text == "Federal Endangered")
            {
                stype = "Federally Listed Endangered";
            }
            if (text == "Federal Threatened") { stype = "Federally Listed Threatened"; }
            if (text == "California Endangered") { stype = "State Listed Endangered"; }
            if (text == "California Threatened") { stype = "State Listed Threatened"; }
            // These two labels expand to lists of code sections by animal group rather than to a
            // short prose phrase, so their text is longer than the others.
            if (text == "California Fully Protected") { stype = "Fish & Game code 3511(birds), 4700(mammals), 5050(reptiles/amphibians)"; }
            if (text == "California Protected") { stype = "Title 14 CCR 41(amphibians), 42(reptiles); F&G code 4500(marine mammals)"; }
            if (text == "California Species of Special Concern") { stype = "DFG Administrative Designation for Vulnerable Species"; }
            if (text == "Federal Proposed Endangered") { stype = "Federally proposed for listing as Endangered"; }
            if (text == "Federal Proposed Threatened") { stype = "Federally proposed for listing as Threatened"; }
            if (text == "Federal Candidate") { stype = "Former Category 1 Candidates"; }
            if (text == "BLM Sensitive") { stype = "US Bureau of Land Management Designation"; }
            if (text == "USFS Sensitive") { stype = "US Forest Service Designation"; }
            if (text == "CDF Sensitive") { stype = "CA Board of Foresty Designation"; }
            if (text == "Harvest") { stype = "F&G code 3500(birds), 3950(mammals)"; }

            return stype;
            
        }

        /// <summary>
        /// Expands a season label from getLocHabSeasString into the seasons it covers. Example:
        /// code "W" gives "Winter", which this returns as "Fall to Spring, Fall to Winter, Winter
        /// to Spring, or Winter only".
        /// </summary>
        public static string getSeasonDef(string season)
        {
            // Null default: an unknown label, or the empty string getLocHabSeasString returns for
            // an unknown code, gives null. "Yearlong" here has a different meaning from the
            // "Yearlong" handled by activityDefinition, so use the lookup that matches where the
            // label came from.
            string seastype = null;
            if (season == "Yearlong") { seastype = "Seen in all seasons, mostly residents."; }

            if (season == "Winter") { seastype = "Fall to Spring, Fall to Winter, Winter to Spring, or Winter only"; }

            if (season == "Summer") { seastype = "Spring to Summer, Summer to Fall, Spring to Fall, or Summer only"; }

            if (season == "Migrant") { seastype = "Spring only, Fall only, or Fall and Spring"; }
            return seastype;
        }

        /// <summary>
        /// Maps a one-letter element importance code to the word used with the three definition
        /// fields above: "E" gives "essential", "S" gives "secondary", "P" gives "preferred".
        /// </summary>
        public static string getElemImportanceString(string importanceCode)
        {
            // Empty-string default, so any other input, including lowercase letters and null,
            // gives "" and never null.
            string importanceString = "";

            if (importanceCode == "E")
                importanceString = "essential";
            if (importanceCode == "S")
                importanceString = "secondary";
            if (importanceCode == "P")
                importanceString = "preferred";

            return importanceString;
        }

        /// <summary>
        /// Expands an activity label into a one-sentence definition. Its keys are the labels
        /// returned by getMvmtString, getDailyString and getSeasonalString, so a code goes through
        /// one of those first: getDailyString("N") gives "Nocturnal", which this returns as "Active
        /// only during darkness.".
        /// </summary>
        public static string activityDefinition(string activity)
        {
            // Empty-string default, unlike the null default in getStatusDef and getSeasonDef.
            // "Non-Migrator", which getMvmtString returns for any code other than "L" or "D", has
            // no entry here, so it also gives "".
            string activityType = "";

            // The 160 km distance separates the two migrator labels: under 160 km is local, over
            // 160 km is distant.
            if (activity == "Local Migrator") { activityType = "Individuals perform regular seasonal migrations of less than 160 km."; }
            if (activity == "Nocturnal") { activityType = "Active only during darkness."; }
            if (activity == "Aestivate") { activityType = "Inactive during summer."; }
            if (activity == "Hibernate") { activityType = "Inactive during winter."; }
            if (activity == "Distant Migrator") { activityType = "Individuals perform regular season migrations of more than 160 km."; }
            if (activity == "Diurnal") { activityType = "Active only during daylight."; }
            // This "Yearlong" is the activity meaning (active in all months), reached from
            // getSeasonalString("Y"), not the season meaning used by getSeasonDef.
            if (activity == "Yearlong") { activityType = "Active during all months."; }
            if (activity == "Circadian") { activityType = "Active during all parts of 24 hour period."; }

            return activityType;
        }

        /// <summary>
        /// Maps "L", "M" and "H" to "low", "med" and "high"; "med" is shortened while the other two
        /// are full words, so any code that compares the result must use "med". Anything else gives
        /// "".
        /// </summary>
        public static string getImportanceString(string letterCode)
        {
            string importanceType = "";

            if (letterCode == "L") importanceType = "low";
            if (letterCode == "M") importanceType = "med";
            if (letterCode == "H") importanceType = "high";

            return importanceType;
        }

        /// <summary>
        /// Turns a movement code into an activity label. Only "L" and "D" are recognised; every
        /// other value, including null, "" and lowercase letters, falls through to "Non-Migrator",
        /// so unlike the other code methods this one never returns an empty string.
        /// </summary>
        public static string getMvmtString(string letterCode)
        {
            if (letterCode == "L") return "Local Migrator";
            else if (letterCode == "D") return "Distant Migrator";
            else
                return "Non-Migrator";
            
        }
 

        /// <summary>
        /// Daily activity code to label: "D" Diurnal, "C" Circadian, "N" Nocturnal, anything else
        /// "". The same letter "D" means Distant Migrator in getMvmtString, so the method chosen
        /// decides the meaning of a letter.
        /// </summary>
        public static string getDailyString(string letterCode)
        {
            if (letterCode == "D") return "Diurnal";
            
            else if (letterCode == "C") return "Circadian";
            
            else if (letterCode == "N") return "Nocturnal";
            
            else
                return "";
        }

        /// <summary>
        /// Seasonal activity code to label: "H" Hibernate, "A" Aestivate, "Y" Yearlong, anything
        /// else "". The result is meant for activityDefinition, where "Yearlong" means active in
        /// all months.
        /// </summary>
        public static string getSeasonalString(string letterCode)
        {
            if (letterCode == "H") return "Hibernate";
            
            else if (letterCode == "A") return "Aestivate";
            
            else if (letterCode == "Y") return "Yearlong";

            else
                return "";
            
        }

        /// <summary>
        /// Season code to the label getSeasonDef expects: "Y" Yearlong, "S" Summer, "W" Winter, "M"
        /// Migrant, anything else "". Here "M" means Migrant, while in getImportanceString it means
        /// med.
        /// </summary>
        public static string getLocHabSeasString(string letterCode)
        {
            if (letterCode == "Y") return "Yearlong";

            else if (letterCode == "S") return "Summer";

            else if (letterCode == "W") return "Winter";

            else if (letterCode == "M") return "Migrant";

            else return "";
        }


        /// <summary>
        /// Turns a status token into the label getStatusDef takes as input, so the two methods must
        /// change together: renaming a label here without changing the matching test in
        /// getStatusDef makes getStatusDef return null for it.
        /// </summary>
        public static string getStatusString(string statusCode)
        {
           // Empty-string default for unknown tokens. As in getStatusDef, each test is a separate
           // if, and since the tokens differ at most one matches.
           string statusType = "";
           // Example chain: "FED_PR_END" gives "Federal Proposed Endangered", which getStatusDef
           // expands to "Federally proposed for listing as Endangered".
           if (statusCode == "FED_END") { statusType = "Federal Endangered"; }
           if (statusCode == "FED_THR") { statusType = "Federal Threatened"; }
           if (statusCode == "CAL_END") { statusType = "California Endangered"; }
           if (statusCode == "CAL_THR") { statusType = "California Threatened"; }
           if (statusCode == "CAL_FU_PRO") { statusType = "California Fully Protected"; }
           if (statusCode == "CAL_PRO") { statusType = "California Protected"; }
           if (statusCode == "CAL_SSC") { statusType = "California Species of Special Concern"; }
           if (statusCode == "FED_PR_END") { statusType = "Federal Proposed Endangered"; }
           if (statusCode == "FED_PR_THR") { statusType = "Federal Proposed Threatened"; }
           if (statusCode == "FED_CAN") { statusType = "Federal Candidate"; }
           if (statusCode == "BLM_SEN") { statusType = "BLM Sensitive"; }
           if (statusCode == "FS_SEN") { statusType = "USFS Sensitive"; }
           if (statusCode == "CDF_SEN") { statusType = "CDF Sensitive"; }
           if (statusCode == "HARVEST") { statusType = "Harvest"; }

           return statusType;
        }

        /// <summary>
        /// Returns the definition of a habitat stage label, or null when the label has no entry.
        /// The label is the full display text with its size-class number and letter prefix, such as
        /// "4M Small Tree Moderate". It must match character for character, including the two
        /// spaces after the prefix in labels like "2  Young Trees" and "1A  Non-flooded Open".
        /// </summary>
        public static string getStageDef(string stage)
        {
            // Null default, so a null stage, an empty string or any unlisted label returns null.
            string stageDef = null;
            // This test is a standalone if, and the next line starts a separate if/else-if chain,
            // so after "1 Seedling Tree" is assigned here the whole chain below is still
            // evaluated. None of its keys equals this label, so the value set here is the one
            // returned.
            if (stage == "1 Seedling Tree") stageDef = "Trees < 1 in. dbh.";



            // From here the tests form one if/else-if chain that stops at the first key equal to
            // the stage. If a label is listed twice, the earlier entry decides the result, so a
            // new entry placed after an existing one for the same label has no effect. In the
            // vegetation stages the letter after the number gives the canopy closure band: S 10.0
            // - 24.9 %, P 25.0 - 39.9 %, M 40.0 - 59.9 %, D 60.0 % or more, so "3M Pole Tree
            // Moderate" gives trees of 6.0 - 10.9 in. dbh at 40.0 - 59.9 %.
            if (stage == "1 Seedling") stageDef = "Joshua Trees with average basal diameter of less than 1.5 in., " +
                    "Palm Oasis trees with average basal diameter of less than 1.5 in.";



else if(stage == "1 Seedling Shrub")stageDef = "Seedlings or sprouts < 3 years old.";



else if(stage == "1S Short Herb Sparse")stageDef = "Plant height at maturity is less than or equal to 12.0 in., and " +
        "vegetation closure is 2.0 - 9.9 %.";


            else if(stage == "1 Seedling Tree/Shrub")stageDef = "Plant height is < 2.0 ft.";



else if(stage == "1 Pelagic")stageDef = "Open waters not closely associated with shoreline or bottom.";



else if(stage == "1 Limnetic")stageDef = "Open waters not closely associated with shoreline or bottom.";



else if(stage == "1 Open Water")stageDef = "Open waters not closely associated with shoreline or bottom.";



else if(stage == "1 Seedling/Sapling Tree")stageDef = "Trees < 1.5 in. dbh.";



else if(stage == "1A  Non-flooded Open")stageDef = "Open, <10% Cover";



else if(stage == "2S Sapling Tree Sparse")stageDef = "Trees 1.0 - 5.9 in. dbh, and 10.0 - 24.9 % canopy closure.";



else if(stage == "2S Young Shrub Sparse")
                       stageDef = "Shrubs < 1.0 % crown decadence, and 10.0 - 24.9 % canopy closure. (2.0 - 9.9 % for DSS, DSC, ASC)";



else if(stage == "2S Small Tree Sparse")
        stageDef = "Joshua Trees with average basal diameter of 1.5 - 5.9 in., Palm Oasis trees with average basal diameter " +
        "of 1.5 - 19.9 in., and canopy closure is 2.0 - 9.9 %.";



else if(stage == "1P Short Herb Open")
        stageDef = "Plant height at maturity is less than or equal to 12.0 in., and vegetation closure is 10.0 - 39.9 %.";



else if(stage == "2S Small Tree/Shrub Sparse")
        stageDef = "Desert Trees/Shrubs with plant height of 2.0 - 9.9 ft., and 2.0 - 9.9 % canopy closure.";



else if(stage == "2O Subtidal Organic")
        stageDef = "Substrate continually submerged, and composed predominantly of organic matter.";



else if(stage == "2O Submerged Organic")
        stageDef = "Substrate continually submerged, and composed predominantly of organic matter.";



else if(stage == "2  Young Trees")
        stageDef = "Trees 1.5 - 5.9 in. dbh.";



else if(stage == "1B  Non-flooded Covered")
        stageDef = "Covered, >=10% Cover";



else if(stage == "2P Sapling Tree Open")
        stageDef = "Trees 1.0 - 5.9 in. dbh, and 25.0 - 39.9 % canopy closure.";



else if(stage == "2P Young Shrub Open")
        stageDef = "Shrubs < 1.0 % crown decadence, and 25.0 - 39.9 % canopy closure. (10.0 - 39.9 % for DSS, DSC, ASC)";



else if(stage == "2P Small Tree Open")
        stageDef = "Joshua Trees with average basal diameter of 1.5 - 5.9 in., Palm Oasis trees with average basal diameter " +
        "of 1.5 - 19.9 in., and canopy closure is 10.0 - 39.9 %.";



else if(stage == "1M Short Herb Moderate")
        stageDef = "Plant height at maturity is less than or equal to 12.0 in., and vegetation closure is 40.0 - 59.9 %.";



else if(stage == "2P Small Tree/Shrub Open")
        stageDef = "Desert Trees/Shrubs with plant height of 2.0 - 9.9 ft., and 10.0 - 39.9 % canopy closure.";



else if(stage == "2M Subtidal Mud")
        stageDef = "Substrate continually submerged, and composed of wet, soft earth (clays and silts) < 0.074 mm (0.003 in.) " +
        "diameter covering 75 % or more of the substrate surface.";



else if(stage == "2M Submerged Mud")
        stageDef = "Substrate continually submerged, and composed of wet, soft earth (clays and silts) < 0.074 mm (0.003 in.) " +
        "diameter covering 75 % or more of the substrate surface.";



else if(stage == "3  Mature Trees")
        stageDef = "Trees 6.0 in. or greater dbh.";



else if(stage == "2S  Flooded Shallow")
        stageDef = "Flooded, <=2\" deep";



else if(stage == "2M Sapling Tree Moderate")
        stageDef = "Trees 1.0 - 5.9 in. dbh, and 40.0 - 59.9 % canopy closure.";



else if(stage == "2M Young Shrub Moderate")
        stageDef = "Shrubs < 1.0 % crown decadence, and 40.0 -59.9 % canopy closure.";



else if(stage == "2M Small Tree Moderate")
        stageDef = "Joshua Trees with average basal diameter of 1.5 - 5.9 in., Palm Oasis trees with average basal diameter of " +
        "1.5 - 19.9 in., and canopy closure is 40.0 - 59.9 %.";



else if(stage == "1D Short Herb Dense")
        stageDef = "Plant height at maturity is less than or equal to 12.0 in., and vegetation closure is vegetation closure " +
        "is 60.0 % or more.";



else if(stage == "2M Small Tree/Shrub Moderate")
        stageDef = "Desert Trees/Shrubs with plant height of 2.0 - 9.9 ft., and 40.0 - 59.9 % canopy closure.";



else if(stage == "2S Subtidal Sand")
        stageDef = "Substrate continually submerged, and composed of coarse grained mineral sediments 0.074 mm (0.003 in.) to " +
        "2.0 mm (0.08 in.) covering 75 % or more of the substrate surface.";



else if(stage == "2S Submerged Sand")
        stageDef = "Substrate continually submerged, and composed of coarse grained mineral sediments 0.074 mm (0.003 in.) to " +
        "2.0 mm (0.08 in.) covering 75 % or more of the substrate surface.";



else if(stage == "2M  Flooded Medium Depth")
        stageDef = "Flooded, 2-6\" deep";



else if(stage == "2D Sapling Tree Dense")
        stageDef = "Trees 1.0 - 5.9 in. dbh, and 60.0 % or more canopy closure.";



else if(stage == "2D Young Shrub Dense")
        stageDef = "Shrubs < 1.0 % crown decadence, and 60.0 % or more canopy closure.";



else if(stage == "2D Small Tree Dense")
        stageDef = "Joshua Trees with average basal diameter of 1.5 - 5.9 in., Palm Oasis trees with average basal diameter " +
        "of 1.5 - 19.9 in., and canopy closure is 60.0 % or more.";



else if(stage == "3S Mature Shrub Sparse")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 10.0 - 24.9 % canopy closure. (2.0 - 9.9 % for DSS, DSC, ASC)";



else if(stage == "2S Tall Herb Sparse")
        stageDef = "Plant height at maturity is 12.1 in. or more, and vegetation closure is 2.0 - 9.9 %.";



else if(stage == "2D Small Tree/Shrub Dense")
        stageDef = "Desert Trees/Shrubs with a plant height of 2.0 - 9.9 ft., and a canopy closure of 60.0 % or more.";



else if(stage == "2G Subtidal Gravel/Cobble")
        stageDef = "Substrate continually submerged, and composed of rock fragments 2.0 mm (0.08 in.) to 7.6 mm (3.0 in.) " +
        "covering 75% or more of the substrate surface.";



else if(stage == "2G Submerged Gravel/Cobble")
        stageDef = "Substrate continually submerged, and composed of rock fragments 2.0 mm (0.08 in.) to 7.6 mm (3.0 in.) " +
        "covering 75% or more of the substrate surface.";



else if(stage == "2G Submerged Gravel/Cobble")
        stageDef = "Substrate continually submerged, and composed of rock fragments 2.0 mm (0.08 in.) to 7.6 mm (3.0 in.) " +
       "covering 75% or more of the substrate surface.";



else if(stage == "2D  Flooded Deep")
        stageDef = "Flooded, >=6\" deep";



else if(stage == "3S Pole Tree Sparse")
        stageDef = "Trees 6.0 - 10.9 in. dbh, and 10.0 - 24.9 % canopy closure.";



else if(stage == "3S Mature Shrub Sparse")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 10.0 - 24.9 % canopy closure.";



else if(stage == "3P Large Tree Open")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
        "diameter of 20.0 in. or greater, and canopy closure is 10.0 - 39.9 %.";



else if(stage == "3S Large Tree Sparse")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
        "diameter of 20.0 in. or greater, and canopy closure is 2.0 - 9.9 %.";



else if(stage == "3P Mature Shrub Open")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 25.0 - 39.9 % canopy closure. (10.0 - 39.9 % for DSS, DSC, ASC)";



else if(stage == "2P Tall Herb Open")
        stageDef = "Plant height at maturity is 12.1 in. or more, and vegetation closure is 10.0 - 39.9 %.";



else if(stage == "3S Medium Tree/Shrub Sparse")
        stageDef = "Desert Trees/Shrubs with a plant height of 10.0 - 19.9 ft., and 2.0 - 9.9 % canopy closure.";



else if(stage == "2R Subtidal Rubble/Boulders")
        stageDef = "Substrate continually submerged, and composed of rock fragments > 7.6 mm (3.0 in.) covering 75 % or more " +
        "of the substrate surface.";



else if(stage == "2R Submerged Rubble/Boulders")
        stageDef = "Substrate continually submerged, and composed of rock fragments > 7.6 mm (3.0 in.) covering 75 % or more " +
        "of the substrate surface.";



else if(stage == "3P Pole Tree Open")
        stageDef = "Trees 6.0 - 10.9 in. dbh, and 25.0 - 39.9 % canopy closure.";



else if(stage == "3P Mature Shrub Open")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 25.0 - 39.9 % canopy closure.";



else if(stage == "3M Large Tree Moderate")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
        "diameter of 20.0 in. or greater, and canopy closure is 40.0 - 59.9 %.";



else if(stage == "3P Large Tree Open")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
               "diameter of 20.0 in. or greater, and canopy closure is 10.0 - 39.9 %.";



else if(stage == "3M Mature Shrub Moderate")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 40.0 - 59.9 % canopy closure.";



else if(stage == "2M Tall Herb Moderate")
        stageDef = "Plant height at maturity is 12.1 in. or more, and vegetation closure is 40.0 - 59.9 %.";



else if(stage == "3P Medium Tree/Shrub Open")
        stageDef = "Desert Trees/Shrubs with a plant height of 10.0 - 19.9 ft., and 10.0 - 39.9 % canopy closure.";



else if(stage == "2B Subtidal Bedrock")
        stageDef = "Substrate continually submerged, and bedrock covers 75 % or more of the substrate surface.";



else if(stage == "2B Submerged Bedrock")
        stageDef = "Substrate continually submerged, and bedrock covers 75 % or more of the substrate surface.";



else if(stage == "3M Pole Tree Moderate")
        stageDef = "Trees 6.0 - 10.9 in. dbh, and 40.0 - 59.9 % canopy closure.";



else if(stage == "3M Mature Shrub Moderate")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and 40.0 - 59.9 % canopy closure.";



else if(stage == "3M Large Tree Moderate")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
        "diameter of 20.0 in. or greater, and canopy closure is 40.0 - 59.9 %.";



else if(stage == "4S Decadent Shrub Sparse")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 10.0 - 24.9 % canopy closure. (2.0 - 9.9 % for DSS, DSC, ASC)";



else if(stage == "2D Tall Herb Dense")
        stageDef = "Plant height at maturity is 12.1 in. or more, and vegetation closure is 60.0 % or more.";



else if(stage == "3M Medium Tree/Shrub Moderate")
        stageDef = "Desert Trees/Shrubs with a plant height of 10.0 - 19.9 ft., and 40.0 - 59.9 % canopy closure.";



else if(stage == "3O Intertidal Organic")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and composed predominantly of organic matter.";



else if(stage == "3O Periodic Flooding Organic")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and composed predominantly of organic matter.";



else if(stage == "3D Pole Tree Dense")
        stageDef = "Trees 6.0 - 10.9 in. dbh, and a canopy closure of 60.0 % or more.";



else if(stage == "3D Mature Shrub Dense")
        stageDef = "Shrubs with 1.0 - 24.9 % crown decadence, and a canopy closure of 60.0 % or more.";



else if(stage == "3D Large Tree Dense")
        stageDef = "Joshua Trees with average basal diameter of 6.0 in. or greater, Palm Oasis trees with average basal " +
        "diameter of 20.0 in. or greater, and a canopy closure of 60.0 % or more.";



else if(stage == "4P Decadent Shrub Open")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 25.0 - 39.9 % canopy closure. (10.0 - 39.9 % for DSS, DSC, ASC)";



else if(stage == "3D Medium Tree/Shrub Dense")
        stageDef = "Desert Trees/Shrubs with a plant height of 10.0 - 19.9 ft., and a canopy closure of 60.0 % or more.";



else if(stage == "3M Intertidal Mud")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and composed of wet, " +
        "soft earth (clays and silts) < 0.074 mm (0.003 in.) diameter covering 75 % or more of the substrate surface.";



else if(stage == "3M Periodic Flooding Mud")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and composed of wet, soft " +
        "earth (clays and silts) < 0.074 mm (0.003 in.) diameter covering 75 % or more of the substrate surface.";



else if(stage == "4S Small Tree Sparse")
        stageDef = "Trees 11.0 - 23.9 in. dbh, and 10.0 - 24.9 % canopy closure.";



else if(stage == "4S Decadent Shrub Sparse")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 10.0 - 24.9 % canopy closure.";



else if(stage == "4M Decadent Shrub Moderate")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 40.0 - 59.9 % canopy closure.";



else if(stage == "4S Large Tree Sparse")
        stageDef = "Desert Trees/Shrubs with a plant height of 20.0 ft. or greater, and canopy closure is 2.0 - 9.9 %.";



else if(stage == "3S Intertidal Sand")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and composed of coarse " +
        "grained mineral sediments 0.074 mm (0.003 in.) to 2.0 mm (0.08 in.) covering 75 % or more of the substrate surface.";



else if(stage == "3S Periodic Flooding Sand")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and composed of coarse grained " +
        "mineral sediments 0.074 mm (0.003 in.) to 2.0 mm (0.08 in.) covering 75 % or more of the substrate surface.";



else if(stage == "4P Small Tree Open")
        stageDef = "Trees 11.0 - 23.9 in. dbh, and 25.0 - 39.9 % canopy closure.";



else if(stage == "4P Decadent Shrub Open")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 25.0 - 39.9 % canopy closure.";



else if(stage == "4P Large Tree Open")
        stageDef = "Desert Trees/Shrubs with a plant height of 20.0 ft. or greater, and canopy closure is 10.0 - 39.9 %.";



else if(stage == "3G Intertidal Gravel/Cobble")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and composed of rock fragments " +
        "2.0 mm (0.08 in.) to 7.6 mm (3.0 in.) covering 75% or more of the substrate surface.";



else if(stage == "3G Periodic Flooding Gravel/Co")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and composed of rock fragments " +
        "2.0 mm (0.08 in.) to 7.6 mm (3.0 in.) covering 75% or more of the substrate surface.";



else if(stage == "4M Small Tree Moderate")
        stageDef = "Trees 11.0 - 23.9 in. dbh, and 40.0 - 59.9 % canopy closure.";



else if(stage == "4M Decadent Shrub Moderate")
        stageDef = "Shrubs with 25 % or greater crown decadence, and 40.0 - 59.9 % canopy closure.";



else if(stage == "4M Large Tree Moderate")
        stageDef = "Desert Trees/Shrubs with a plant height of 20.0 ft. or greater, and canopy closure 40.0 - 59.9 %.";



else if(stage == "3R Intertidal Rubble/Boulders")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and composed of rock fragments " +
        "> 7.6 mm (3.0 in.) covering 75 % or more of the substrate surface.";



else if(stage == "3R Periodic Flooding Rubble/Bo")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and composed of rock fragments" +
        " > 7.6 mm (3.0 in.) covering 75 % or more of the substrate surface.";



else if(stage == "4D Small Tree Dense")
        stageDef = "Trees 11.0 - 23.9 in. dbh, and canopy closure is 60.0 % or more.";



else if(stage == "4D Decadent Shrub Dense")
        stageDef = "Shrubs with 25 % or greater crown decadence, and a canopy closure of 60.0 % or more.";



else if(stage == "4D Large Tree Dense")
        stageDef = "Desert Trees/Shrubs with a plant height of 20.0 ft. or greater, and canopy closure is 60.0 % or more.";



else if(stage == "3B Intertidal Bedrock")
        stageDef = "Substrate flooded from time to time (includes tidal action and splash zone), and bedrock covers 75 % or more " +
        "of the substrate surface.";



else if(stage == "3B Periodic Flooding Bedrock")
        stageDef = "Substrate flooded from time to time (includes wave wash and splash zones), and bedrock covers 75 % or more of " +
        "the substrate surface.";



else if(stage == "5S Medium/Large Tree Sparse")
        stageDef = "Trees 24.0 in. or greater dbh, and 10.0 - 24.9 % canopy closure.";



else if(stage == "4O Shore Organic")
        stageDef = "Substrate continually exposed and covered by < 2.0 % vegetation cover, and composed predominantly of organic matter.";



else if(stage == "5P Medium/Large Tree Open")
        stageDef = "Trees 24.0 in. or greater dbh, and 25.0 - 39.9 % canopy closure.";



else if(stage == "4M Shore Mud")
        stageDef = "Substrate continually exposed and covered by < 2.0 % vegetation cover, and composed of wet, soft earth (clays" +
        " and silts) < 0.074 mm (0.003 in.) diameter covering 75 % or more of the substrate surface.";



else if(stage == "5M Medium/Large Tree Moderate")
        stageDef = "Trees 24.0 in. or greater dbh, and 40.0 - 59.9 % canopy closure.";



else if(stage == "4S Shore Sand")
        stageDef = "Substrate continually exposed and covered by < 2.0 % vegetation cover, and composed of coarse grained mineral " +
        "sediments 0.074 mm (0.003 in.) to 2.0 mm (0.08 in.) covering 75 % or more of the substrate surface.";



else if(stage == "5D Medium/Large Tree Dense")
        stageDef = "Trees 24.0 in. or greater dbh, and canopy closure is 60.0 % or more.";



else if(stage == "4G Shore Gravel/Cobble")
        stageDef = "Substrate continually exposed and covered by < 2.0 % vegetation cover, and composed of rock fragments 2.0 mm " +
        "(0.08 in.) to 7.6 mm (3.0 in.) covering 75% or more of the substrate surface.";



else if(stage == "6 Multi-storied Tree")
        stageDef = "Size class 5 trees over a distinct layer (10 % or greater canopy cover) of size class 4 and/or 3 trees, " +
        "and total tree canopy closure of the layers is 60.0 % or more.";



else if(stage == "4R Shore Rubble/Boulders")
        stageDef = "Substrate continually exposed and covered by < 2.0 % vegetation cover, and composed of rock fragments > " +
        "7.6 mm (3.0 in.) covering 75 % or more of the substrate surface.";



 
else if(stage=="4B Shore Bedrock")
            stageDef = "Substrate continually exposed and covered by <2.0% vegetation cover, and composed of bedrock covering 75% or more of the substrate surface";

// Returns the chosen definition or null when no branch matched; unlike getElemImportanceString
// there is no empty-string default, so callers that display the result must handle null.
return stageDef;
        }

        
    }
}
