using System.Linq;

namespace CWHR.Forms
{
    public partial class twoConditionQuery
	{
		/// <summary>
		/// Builds a fixed two-level category tree under "All Habitats" and files each HABCODES row
		/// under the category named by its HAB_SELECT code. Codes not listed here go to "Other
		/// Habitats".
		/// </summary>
		private void buildHabitatTree(System.Windows.Forms.TreeView treeView)
		{
			System.Windows.Forms.TreeNode allHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode treeHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_TCO = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_THW = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode aquaticHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_ARI = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_AMA = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_AAL = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode desertHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_DTR = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_DSH = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode shrubHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_SCH = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_SST = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode agHabs = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_AGR = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode cat_ACR = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode otherHabs = new System.Windows.Forms.TreeNode();

			allHabs.Text = "All Habitats";
			allHabs.Name = "all";
			treeHabs.Text = "Tree Habitats";
			treeHabs.Name = "treeHabs";
			cat_TCO.Text = "Conifer Types";
			cat_TCO.Name = "cat_TCO";
			treeHabs.Nodes.Add(cat_TCO);
			cat_THW.Text = "Hardwood Types";
			cat_THW.Name = "cat_THW";
			treeHabs.Nodes.Add(cat_THW);
			allHabs.Nodes.Add(treeHabs);
			aquaticHabs.Text = "Aquatic Habitats";
			aquaticHabs.Name = "aquaticHabs";
			cat_ARI.Text = "Riparian Types";
			cat_ARI.Name = "cat_ARI";
			aquaticHabs.Nodes.Add(cat_ARI);
			cat_AMA.Text = "Marine Types";
			cat_AMA.Name = "cat_AMA";
			aquaticHabs.Nodes.Add(cat_AMA);
			cat_AAL.Text = "Other Aquatic Types";
			cat_AAL.Name = "cat_AAL";
			aquaticHabs.Nodes.Add(cat_AAL);
			allHabs.Nodes.Add(aquaticHabs);
			desertHabs.Text = "Desert Habitats";
			desertHabs.Name = "desertHabs";
			cat_DTR.Text = "Desert Tree Types";
			cat_DTR.Name = "cat_DTR";
			desertHabs.Nodes.Add(cat_DTR);
			cat_DSH.Text = "Desert Shrub Types";
			cat_DSH.Name = "cat_DSH";
			desertHabs.Nodes.Add(cat_DSH);
			allHabs.Nodes.Add(desertHabs);
			shrubHabs.Text = "Shrub Habitats";
			shrubHabs.Name = "shrubHabs";
			cat_SCH.Text = "Chaparral Types";
			cat_SCH.Name = "cat_SCH";
			shrubHabs.Nodes.Add(cat_SCH);
			cat_SST.Text = "Scrub Types";
			cat_SST.Name = "cat_SST";
			shrubHabs.Nodes.Add(cat_SST);
			allHabs.Nodes.Add(shrubHabs);
			agHabs.Text = "Ag Habitats";
			agHabs.Name = "agHabs";
			cat_AGR.Text = "Grassland Types";
			cat_AGR.Name = "cat_AGR";
			agHabs.Nodes.Add(cat_AGR);
			cat_ACR.Text = "Cropland Types";
			cat_ACR.Name = "cat_ACR";
			agHabs.Nodes.Add(cat_ACR);
			allHabs.Nodes.Add(agHabs);
			otherHabs.Text = "Other Habitats";
			otherHabs.Name = "otherHabs";
			allHabs.Nodes.Add(otherHabs);

			// The fields come back as HAB_NAME, HAB_SELECT, HAB_CODE, SERAL_TYPE. Sorting by name
			// keeps each category's children alphabetical.
			string habitatquery = query.sqlDispatch("whereClauseQuery", new string[] { "HABCODES", "HAB_NAME|HAB_SELECT|HAB_CODE|SERAL_TYPE", "", "HAB_NAME" });
			foreach (string habitat in habitatquery.Split(new char[] { '|' }))
			{
				if (habitat != "")
				{					
					string[] values = habitat.Split(new char[] { ',' });
					System.Windows.Forms.TreeNode category = null;
					if (values[1] == "TCO") category = cat_TCO;
					else if (values[1] == "THW") category = cat_THW;
					else if (values[1] == "ARI") category = cat_ARI;
					else if (values[1] == "AAL") category = cat_AAL;
					else if (values[1] == "AMA") category = cat_AMA;
					else if (values[1] == "DTR") category = cat_DTR;
					else if (values[1] == "DSH") category = cat_DSH;
					else if (values[1] == "SCH") category = cat_SCH;
					else if (values[1] == "SST") category = cat_SST;
					else if (values[1] == "AGR") category = cat_AGR;
					else if (values[1] == "ACR") category = cat_ACR;
					else category = otherHabs;
					System.Windows.Forms.TreeNode newHabitat = new System.Windows.Forms.TreeNode();
					// Lower-casing comes first because ToTitleCase leaves words that are entirely
					// upper case unchanged.
					newHabitat.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
					// The name holds the habitat code and seral type, e.g. code "XYZ" with seral
					// "1" gives "h_XYZ,1". getNodes later strips "h_" and everything from the
					// comma.
					newHabitat.Name = "h_" + values[2] + "," + values[3];
					category.Nodes.Add(newHabitat);
				
				}
			}

			treeView.Nodes.Add(allHabs);
			allHabs.Expand();
		}

		/// <summary>
		/// Files each ELECODES row under the category whose CAT_NAME text matches exactly.
		/// </summary>
		private void buildElementTree(System.Windows.Forms.TreeView treeView)
		{
			System.Windows.Forms.TreeNode allElms = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode vegDiet = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode animalDiet = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode liveVeg = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode deadVeg = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode habEdge = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode physical = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode aquatic = new System.Windows.Forms.TreeNode();
			System.Windows.Forms.TreeNode human = new System.Windows.Forms.TreeNode();

			allElms.Text = "All Elements";
			allElms.Name = "all";
			vegDiet.Text = "Vegetative Diet";
			vegDiet.Name = "c_vegDiet";
			allElms.Nodes.Add(vegDiet);
			animalDiet.Text = "Animal Diet";
			animalDiet.Name = "c_animalDiet";
			allElms.Nodes.Add(animalDiet);
			liveVeg.Text = "Live Vegetation";
			liveVeg.Name = "c_liveVeg";
			allElms.Nodes.Add(liveVeg);
			deadVeg.Text = "Dead Vegetation";
			deadVeg.Name = "c_deadVeg";
			allElms.Nodes.Add(deadVeg);
			habEdge.Text = "Habitat Edge";
			habEdge.Name = "c_habitatEdge";
			allElms.Nodes.Add(habEdge);
			physical.Text = "Physical";
			physical.Name = "c_physical";
			allElms.Nodes.Add(physical);
			aquatic.Text = "Aquatic";
			aquatic.Name = "c_aquatic";
			allElms.Nodes.Add(aquatic);
			human.Text = "Human Made";
			human.Name = "c_human";
			allElms.Nodes.Add(human);
			
			// The fields come back as ELEM_NAME, CAT_NAME, ELEM_CODE, DECAY, DEFINITION, sorted by
			// name.
			string elementquery = query.sqlDispatch("whereClauseQuery", new string[] { "ELECODES", "ELEM_NAME|CAT_NAME|ELEM_CODE|DECAY|DEFINITION", "", "ELEM_NAME" });
			foreach (string element in elementquery.Split(new char[] { '|' }))
			{
				if (element != "")
				{
					System.Windows.Forms.TreeNode category=null;
					string[] values = element.Split(new char[] { ',' });
					if (values[1] == "VEGETATIVE DIET ELEMENTS") category = vegDiet;
					else if (values[1] == "ANIMAL DIET ELEMENTS") category = animalDiet;
					else if (values[1] == "LIVE VEGETATIVE COVER") category = liveVeg;
					else if (values[1] == "DEAD/DECADENT VEGETATIVE COVER") category = deadVeg;
					else if (values[1] == "HABITAT EDGE ELEMENTS") category = habEdge;
					else if (values[1] == "PHYSICAL ELEMENTS") category = physical;
					else if (values[1] == "AQUATIC ELEMENTS") category = aquatic;
					else if (values[1] == "HUMAN ELEMENTS") category = human;
					System.Windows.Forms.TreeNode newElm = new System.Windows.Forms.TreeNode();
					newElm.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(values[0].ToLower());
					// The decay class is part of the name, so the same element code with different
					// decay classes gives distinct nodes.
					newElm.Name = "e_" + values[2]+","+values[3];
					// Each " -" in the definition is shown as "," in the tooltip.
					newElm.ToolTipText = values[4].Replace(" -", ",");
					category.Nodes.Add(newElm);
				}
			}

			treeView.Nodes.Add(allElms);
			allElms.Expand();
		}

		/// <summary>
		/// Every box is set to its first entry. Each needs at least one item, since setting
		/// SelectedIndex to 0 on an empty ComboBox throws.
		/// </summary>
		private void resetComboBoxes()
		{
			locConditionBox.SelectedIndex = 0;
			habConditionBox.SelectedIndex = 0;
			elemConditionBox.SelectedIndex = 0;
			specConditionBox.SelectedIndex = 0;
			seasConditionBox.SelectedIndex = 0;
			specStatConditionBox.SelectedIndex = 0;
			habStageConditionBox.SelectedIndex = 0;
			reproBoxC1.SelectedIndex = 0;
			coverBoxC1.SelectedIndex = 0;
			feedingBoxC1.SelectedIndex = 0;
			reproBoxC2.SelectedIndex = 0;
			coverBoxC2.SelectedIndex = 0;
			feedingBoxC2.SelectedIndex = 0;
			elmFeedBoxC1.SelectedIndex = 0;
			elmCovBoxC1.SelectedIndex = 0;
			elmReproBoxC1.SelectedIndex = 0;
			elmFeedBoxC2.SelectedIndex = 0;
			elmCovBoxC2.SelectedIndex = 0;
			elmReproBoxC2.SelectedIndex = 0;
			reportType.SelectedIndex = 0;
			calcMethod.SelectedIndex =0;
		}

		/// <summary>
		/// Returns the name of each selected node into a list.
		/// </summary>
		private void getNodes(System.Windows.Forms.TreeNode node, string list)
		{
			// Walks the node and all its descendants. Each checked node appends its Name and a '|'
			// to the selection string picked by list ("habC1", "habC2", "elmC1" or "elmC2"),
			// without clearing what was there. Any other list value collects nothing but still
			// recurses. Checked category nodes are appended too, while only "h_" and "e_" leaves
			// reach the stored lists.
			if (node.Checked)
			{
				if (list == "habC1")
				{
					selectedHabitatsC1 = selectedHabitatsC1 + node.Name + "|";
					// Stored as "<text>,<code>", e.g. "h_XYZ,1" with text "Oak" gives "Oak,XYZ".
					// Substring(0, 2) needs names of at least two characters, which every name
					// built in this file has.
					if (node.Name.Substring(0, 2) == "h_")
						storedHabsC1.Add(node.Text + "," + node.Name.Split(new char[] { ',' })[0].Substring(2, node.Name.Split(new char[] { ',' })[0].Length - 2));
				}
				else if (list == "habC2")
				{
					selectedHabitatsC2 = selectedHabitatsC2 + node.Name + "|";
					if (node.Name.Substring(0, 2) == "h_")
						storedHabsC2.Add(node.Text + "," + node.Name.Split(new char[] { ',' })[0].Substring(2, node.Name.Split(new char[] { ',' })[0].Length - 2));
				}
				else if (list == "elmC1")
				{
					selectedElementsC1 = selectedElementsC1 + node.Name + "|";
					if (node.Name.Substring(0, 2) == "e_")
						storedElemsC1.Add(node.Text);
				}
				else if (list == "elmC2")
				{
					selectedElementsC2 = selectedElementsC2 + node.Name + "|";
					if (node.Name.Substring(0, 2) == "e_")
						storedElemsC2.Add(node.Text);
				}
			}

			foreach (System.Windows.Forms.TreeNode n in node.Nodes)
			{
				getNodes(n, list);
			}
		}

		/// <summary>
		/// Checks all nodes for a match in a string array and expands the parent categories.
		/// </summary>
		private void checkNodes(System.Windows.Forms.TreeNode node, string[] checkedList)
		{
			// Matching is on Tag, not on Name.
			if (checkedList.Contains(node.Tag))
			{
				node.Checked = true;
				// The walk starts at the node itself, so a checked category is expanded as well as
				// its parents.
				expandAllParents(node);
			}
			foreach (System.Windows.Forms.TreeNode n in node.Nodes) { checkNodes(n, checkedList); }
		}

		/// <summary>
		/// Expands the node and all of its parents.
		/// </summary>
		private void expandAllParents(System.Windows.Forms.TreeNode node)
		{
			for (System.Windows.Forms.TreeNode n = node; n != null; n = n.Parent)
			{
				if (!n.IsExpanded)
					n.Expand();
			}
		}

		/// <summary>
		/// Recursive collapsing of all nodes
		/// </summary>
		private void collapseAllNodes(System.Windows.Forms.TreeNode node)
		{
			// Leaves are skipped. Collapse affects only this node, so children are collapsed one
			// by one to leave none open when the node is expanded again.
			if (node.Nodes.Count > 0)
			{
				node.Collapse();
				foreach (System.Windows.Forms.TreeNode n in node.Nodes) { collapseAllNodes(n); }
			}
		}
	}
}
