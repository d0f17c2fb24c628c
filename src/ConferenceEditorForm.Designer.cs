using System;

partial class ConferenceEditorForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lstDiv1;
        private System.Windows.Forms.Button btnDone, btnOk;

        private System.Windows.Forms.TextBox txtDiv1, txtName, txtDiv2;
        private System.Windows.Forms.ListBox lstDiv2;
        private System.Windows.Forms.ComboBox cbConferenceSelect;
        System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.CheckBox isChampionship;
        System.Windows.Forms.Button btnChangeLogo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConferenceEditorForm));
            this.lstDiv1 = new System.Windows.Forms.ListBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtDiv1 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDiv2 = new System.Windows.Forms.TextBox();
            this.lstDiv2 = new System.Windows.Forms.ListBox();
            this.cbConferenceSelect = new System.Windows.Forms.ComboBox();
            this.logo = new System.Windows.Forms.PictureBox();
            this.isChampionship = new System.Windows.Forms.CheckBox();
            this.btnChangeLogo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.SuspendLayout();
            // 
            // lstDiv1
            // 
            this.lstDiv1.DisplayMember = StringTable.esa(940301259);
            this.lstDiv1.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDiv1.FormattingEnabled = true;
            this.lstDiv1.ItemHeight = 15;
            this.lstDiv1.Location = new System.Drawing.Point(25, 195);
            this.lstDiv1.Name = StringTable.esa(940301306);
            this.lstDiv1.Size = new System.Drawing.Size(199, 229);
            this.lstDiv1.TabIndex = 5;
            this.lstDiv1.ValueMember = StringTable.esa(940301078);
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.FlatAppearance.BorderSize = 0;
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(751, 12);
            this.btnDone.Name = StringTable.esa(940301059);
            this.btnDone.Size = new System.Drawing.Size(38, 36);
            this.btnDone.TabIndex = 21;
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.esa(940301106))));
            this.btnOk.Location = new System.Drawing.Point(626, 486);
            this.btnOk.Name = StringTable.esa(940301094);
            this.btnOk.Size = new System.Drawing.Size(162, 37);
            this.btnOk.TabIndex = 20;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler((s, e) =>
            {
                // With no conference picked there is nothing to write back.
                if (this.selectedConference == null) { this.Close(); return; }
                // Full Update
                this.selectedConference.Name = this.txtName.Text;
                this.selectedConference.Divisions[0].Name = this.txtDiv1.Text;
                if (this.selectedConference.Divisions.Count > 1)
                    this.selectedConference.Divisions[1].Name = this.txtDiv2.Text;
                this.selectedConference.ConferenceChampionship = this.isChampionship.Checked;
                foreach (IXDATOR.Division d in this.selectedConference.Divisions)
                    foreach (IXDATOR.Team t in d.Teams)
                        t.Conference = this.selectedConference.Name;

                // Remove all conference championship games
                LeagueContext.GameSettings.Schedule.Games.RemoveAll(r => { return !String.IsNullOrEmpty(r.ConferenceChampionship); });

                // Now add em back
                foreach (IXDATOR.Conference c in LeagueContext.GameSettings.Conferences)
                    if (c.ConferenceChampionship)
                        LeagueContext.GameSettings.Schedule.Games.Add(new IXDATOR.Game(null, null, IXDATOR.Enums.GameType.CONFERENCE_CHAMPIONSHIP, 16)
                        {
                            Conference = c.Name,
                            ConferenceChampionship = string.Format(StringTable.esa(940301430), c.Name)
                        });
                this.saved = true;
                this.Close();
                return;
            });
            // 
            // txtDiv1
            // 
            this.txtDiv1.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiv1.Location = new System.Drawing.Point(25, 168);
            this.txtDiv1.Name = StringTable.esa(940301136);
            this.txtDiv1.Size = new System.Drawing.Size(199, 22);
            this.txtDiv1.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(25, 134);
            this.txtName.Name = StringTable.esa(940301133);
            this.txtName.Size = new System.Drawing.Size(199, 22);
            this.txtName.TabIndex = 0;
            // 
            // txtDiv2
            // 
            this.txtDiv2.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiv2.Location = new System.Drawing.Point(245, 168);
            this.txtDiv2.Name = StringTable.esa(940301157);
            this.txtDiv2.Size = new System.Drawing.Size(199, 22);
            this.txtDiv2.TabIndex = 31;
            // 
            // lstDiv2
            // 
            this.lstDiv2.DisplayMember = StringTable.esa(940301259);
            this.lstDiv2.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDiv2.FormattingEnabled = true;
            this.lstDiv2.ItemHeight = 15;
            this.lstDiv2.Location = new System.Drawing.Point(245, 196);
            this.lstDiv2.Name = StringTable.esa(940300934);
            this.lstDiv2.Size = new System.Drawing.Size(199, 229);
            this.lstDiv2.TabIndex = 32;
            this.lstDiv2.ValueMember = StringTable.esa(940301078);
            // 
            // cbConferenceSelect
            // 
            this.cbConferenceSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConferenceSelect.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbConferenceSelect.Location = new System.Drawing.Point(208, 77);
            this.cbConferenceSelect.Name = StringTable.esa(940300962);
            this.cbConferenceSelect.Size = new System.Drawing.Size(253, 23);
            this.cbConferenceSelect.TabIndex = 33;
            this.cbConferenceSelect.SelectedIndexChanged += new System.EventHandler((s, e) =>
            {
                if (this.cbConferenceSelect.SelectedItem == null) return;

                // Copy the original back to discard unsaved changes...
                this.RestoreOriginal();

                this.selectedConference = LeagueContext.GameSettings.GetConferenceByName(this.cbConferenceSelect.SelectedItem.ToString());
                this.originalConference = AppUtilities.DeepCopy(this.selectedConference);
                this.saved = false;

                // Update controls
                this.UpdateControls();
                return;
            });
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.Location = new System.Drawing.Point(567, 199);
            this.logo.Name = StringTable.esa(940301015);
            this.logo.Size = new System.Drawing.Size(125, 125);
            this.logo.TabIndex = 34;
            this.logo.TabStop = false;
            // 
            // isChampionship
            // 
            this.isChampionship.BackColor = System.Drawing.Color.Transparent;
            this.isChampionship.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.isChampionship.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isChampionship.ForeColor = System.Drawing.Color.White;
            this.isChampionship.Location = new System.Drawing.Point(469, 136);
            this.isChampionship.Name = StringTable.esa(940300998);
            this.isChampionship.Size = new System.Drawing.Size(28, 17);
            this.isChampionship.TabIndex = 36;
            this.isChampionship.UseVisualStyleBackColor = false;
            // 
            // btnChangeLogo
            // 
            this.btnChangeLogo.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.esa(940301046))));
            this.btnChangeLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnChangeLogo.FlatAppearance.BorderSize = 0;
            this.btnChangeLogo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeLogo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeLogo.Font = new System.Drawing.Font(StringTable.esa(940296260), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeLogo.Location = new System.Drawing.Point(564, 336);
            this.btnChangeLogo.Name = StringTable.esa(940300817);
            this.btnChangeLogo.Size = new System.Drawing.Size(132, 27);
            this.btnChangeLogo.TabIndex = 48;
            this.btnChangeLogo.UseVisualStyleBackColor = false;
            this.btnChangeLogo.Click += new System.EventHandler(this.btnChangeLogo_Click);
            // 
            // ConferenceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.esa(940297432))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.btnChangeLogo);
            this.Controls.Add(this.isChampionship);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.cbConferenceSelect);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtDiv1);
            this.Controls.Add(this.txtDiv2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lstDiv1);
            this.Controls.Add(this.lstDiv2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(StringTable.esa(940296260), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.esa(940300800);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.esa(940300857);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConferenceEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
