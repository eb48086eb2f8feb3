/*
 * Shows one species' life history and range map in two browser tabs: the constructor builds the
 * controls first, then setSpecies fills the header from the species row and loads each document.
 */
using CWHR;
using System;
using System.Windows.Forms;

namespace CWHR.Forms
{

    public partial class specLifeHistory : Form
    {
        public specLifeHistory(string specIdPassed, string lhDocID, string rmDocID)
        {
            InitializeComponent();
            setSpecies(specIdPassed, lhDocID, rmDocID);
        }
        private void setSpecies(string species, string lhDocID, string rmDocID)
        {
            CWHRID.Text = species;

            // The species must have a row, since getSpecActivity returns null otherwise; fields 0
            // to 3 are name, scientific name, ID and TNC ID.
            string[] row = query.sqlDispatch("getSpecActivity", species).Split('|');

            this.Text = "Life History and Range Map for " + row[0];

            CNAME.Text = row[0];
            SCINAME.Text = row[1];
            CWHRID.Text = row[2];
            TNCID.Text = row[3];

            // Keeps the first comma value of the first pipe record, e.g. "12,Map,|13,Alt,|" gives
            // "12".
            System.Uri lifeHistoryUrl = new Uri(appControl.documentServer + "FileHandler.ashx?DocumentID=" + lhDocID.Split('|')[0].Split(',')[0] + "&inline=1");
            lifeHistoryBrowser.Url = lifeHistoryUrl;

            System.Uri rangeMapUrl = new Uri(appControl.documentServer + "FileHandler.ashx?DocumentID=" + rmDocID.Split('|')[0].Split(',')[0] + "&inline=1");
            rangeMapBrowser.Url = rangeMapUrl;
        }
    }

}
