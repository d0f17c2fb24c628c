/*
 * Edits one league conference at a time, working directly on the live object held in
 * LeagueContext.GameSettings. Picking a name in the combo box reverts the previous pick, fetches
 * the new conference, keeps a DeepCopy of it in originalConference and refreshes the controls. The
 * OK handler writes the fields back, rebuilds every conference championship game and sets saved
 * before closing. Any close with saved still false, such as Done or switching away, calls
 * RestoreOriginal so unsaved edits are rolled back.
 */
using System;

public sealed partial class ConferenceEditorForm : BaseForm
    {
        /// <summary>
        /// selectedConference is the live object from GameSettings. originalConference is the DeepCopy
        /// result taken when it was selected, and RestoreOriginal reads from it.
        /// </summary>
        IXDATOR.Conference selectedConference, originalConference;
        /// <summary>
        /// Only the OK handler sets this true; selecting a conference and Done reset it to false.
        /// </summary>
        bool saved;
        public ConferenceEditorForm()
        {
            this.InitializeComponent();
            // selectedConference is still null here, so the UpdateControls call inside returns at
            // once and the controls stay empty until a name is picked.
            this.LoadConferences(); // My init
        }

        void LoadConferences()
        {
            this.cbConferenceSelect.Items.Clear();
            foreach (IXDATOR.Conference c in LeagueContext.GameSettings.Conferences)
                this.cbConferenceSelect.Items.Add(c.Name);
            this.UpdateControls();
        }

        void UpdateControls()
        {
            // Divisions[0] is read below without a count check, so every conference must have at
            // least one division.
            if (this.selectedConference == null)
                return;

            // Update controls
            this.lstDiv1.Items.Clear();
            this.lstDiv2.Items.Clear();
            this.txtName.Text = this.selectedConference.Name;
            this.logo.Image = this.selectedConference.ConferenceLogo;
            this.isChampionship.Checked = this.selectedConference.ConferenceChampionship;

            // Division 1's the same no matter what...
            this.txtDiv1.Text = this.selectedConference.Divisions[0].Name;
            foreach (IXDATOR.Team t in this.selectedConference.Divisions[0].Teams)
                this.lstDiv1.Items.Add(t);
            // With a single division the second box is hidden, and the OK handler and
            // RestoreOriginal also skip Divisions[1].
            if (this.selectedConference.Divisions.Count > 1)
            {
                // Leagues with 2 divisions
                this.txtDiv2.Visible = true;
                this.lstDiv2.Visible = true;
                this.txtDiv2.Text = this.selectedConference.Divisions[1].Name;
                foreach (IXDATOR.Team t in this.selectedConference.Divisions[1].Teams)
                    this.lstDiv2.Items.Add(t);
            }
            else
            {
                // No need for 2nd DivBox
                this.txtDiv2.Visible = false;
                this.lstDiv2.Visible = false;
            }
        }

        void btnDone_Click(Object sender, System.EventArgs e)
        {
            // Leaving saved false makes FormClosing revert the live conference.
            this.saved = false;
            this.Close();
        }

        void btnChangeLogo_Click(Object sender, System.EventArgs e)
        {
            System.Windows.Forms.FileDialog d = new System.Windows.Forms.OpenFileDialog();
            d.Filter = StringTable.esa(940301417);
            d.DefaultExt = StringTable.esa(940301244);
            d.CheckFileExists = true;
            d.AddExtension = true;
            // Any result other than Cancel goes on to load the file.
            if (d.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    // A file without one of the three accepted extensions returns here, leaving
                    // the logo unchanged.
                    if (!d.FileName.EndsWith(StringTable.esa(940301226), StringComparison.InvariantCultureIgnoreCase) &&
                        !d.FileName.EndsWith(StringTable.esa(940301265), StringComparison.InvariantCultureIgnoreCase) &&
                        !d.FileName.EndsWith(StringTable.esa(940301276), StringComparison.InvariantCultureIgnoreCase))
                    { d.Dispose(); return; }
                    if (System.IO.File.Exists(d.FileName))
                    {
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(d.FileName);
                        // The bitmap goes through ResizeImage at 100 by 100 and is stored as the override,
                        // which RestoreOriginal can revert.
                        this.selectedConference.OverrideConferenceLogo = AppUtilities.ResizeImage(bmp, 100, 100);
                        // The resized image is kept, so the source bitmap can be released at once.
                        bmp.Dispose();
                        this.logo.Image = this.selectedConference.OverrideConferenceLogo;
                    }
                }
                catch { ;}
            }
            d.Dispose();
        }

        /// <summary>
        /// Only the name, division names, championship flag and override logo are copied back; with
        /// no selection or no copy yet it does nothing.
        /// </summary>
        void RestoreOriginal()
        {
            if (this.selectedConference != null && this.originalConference != null)
            {
                this.selectedConference.Name = this.originalConference.Name;
                this.selectedConference.Divisions[0].Name = this.originalConference.Divisions[0].Name;
                if (this.selectedConference.Divisions.Count > 1)
                    this.selectedConference.Divisions[1].Name = this.originalConference.Divisions[1].Name;
                this.selectedConference.ConferenceChampionship = this.originalConference.ConferenceChampionship;
                this.selectedConference.OverrideConferenceLogo = this.originalConference.OverrideConferenceLogo;
            }
        }

        void ConferenceEditor_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // After OK, saved is true, so the edits written there are kept.
            if (!this.saved)
                this.RestoreOriginal();
        }
    }
