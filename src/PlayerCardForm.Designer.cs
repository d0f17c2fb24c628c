using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class PlayerCardForm
{
	private System.ComponentModel.IContainer components = null;

	// Created by BuildLayout.
	private BindingSource streakDetailBindingSource;
	private Chart chart2;
	private ComboBox numberCombo, cmbPosition;
	private DataGridViewTextBoxColumn ag, capcol, playerID, yearCol;
	private HtmlViewer compareBrowser, contractBrowser, futureBrowser, ratingsBrowser, webBrowser1;
	private Label conferenceLabel, cs1, cs2, cs3, cs4, cs5, label1, label2, label3, label4, label5,
		label6, label7, label8, label9, label10, label11, label12, label13, label14, label15, label16,
		label17, label18, label19, label20, label21, label22, label23, label24, label25, label26,
		label27, label28, label29, label30, label31, label32, label33, label34, label35, label36,
		label37, label38, label39, label40, label41, label42, label43, label44, label45, label46,
		label47, label48, label49, label59, label60, label61, label62, label63, label64, label65,
		label66, label67, label68, label69, label70, label71, label72, label73, label74, label75,
		label76, label123, label124, streakLabel;
	private ListBox CapPatch;
	private Panel bgJadExp, panel2, panel3, panel4, panel6, panel7, panel8, panel9, panel12,
		panel13, pnlPlayerControl, positionHostPanel;
	private PictureBox DefSepLabel, aheadLabel, historyLabel, panel29, pastOrFuture, pb,
		pictureBox1, pictureBox4, pictureBox6, pictureBox9, pictureBox15, pictureBox17, pictureBox19,
		pictureBox20, pictureBox21, pictureBox22, pictureBox32, pictureBox33, pictureBox34,
		pictureBox35, pictureBox36, pictureBox37, pictureBox38, playerProfile, prev10Label,
		projectionLabel, rosterLabel, spacerLine2;
	private RecordGrid dataGridView1;
	private ThemedNumericBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7,
		textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15,
		textBox16, textBox17, textBox18, textBox19, textBox20, textBox21, textBox30, textBox31,
		textBox32, textBox33, textBox34, textBox35, textBox36, textBox37, textBox38, textBox39,
		textBox40, textBox41, textBox42, textBox43, textBox44, textBox45, textBox46, textBox47,
		textBox112, textBox113, textBox114, textBox115, textBox116, textBox117, textBox17112;
	private ToolTip theToolTip;

	// Filled by RefreshPlayerCard and created by BuildCardControls.
	private FlowLayoutPanel cardPanel, pnlLogo, pnlTeamContent, pnlFFVContent, pnlRecruitOverview,
		panel1;
	private Label lblPlayerName, lblName, lblYear, lblStatus, lblAgeContent, lblHeightContent,
		lblWeightContent, lblRankingContent, lblStarRating, lblPlayerTraitContent,
		lblOverallRatingContent, lblRatingQB, lblRatingRB, lblRatingFB, lblRatingWR, lblRatingTE,
		lblRatingG, lblRatingT, lblRatingC, lblRatingP, lblRatingK, lblRatingDT, lblRatingDE,
		lblRatingLB, lblRatingCB, lblRatingSS, lblRatingFS, lblRatingStrengthContent,
		lblRatingAgilityContent, lblRatingArmContent, lblRatingSpeedContent, lblRatingHandsContent,
		lblRatingIntelligenceContent, lblRatingAccuracyContent, lblRatingPassContent,
		lblRatingRunContent, lblRatingTackleContent, lblRatingEnduranceContent,
		lblRatingKickDistContent, lblRatingKickAccuracyContent, lblLeadershipContent,
		lblWorkEthicContent, lblCompetitivenessContent, lblTeamPlayerContent, lblSportsmanshipContent,
		lblSocialContent, lblMarketContent, lblSecurityContent, lblLoyaltyContent, lblWinningContent,
		lblPlayingTimeContent, lblLocationContent, lblPrestigeContent, lblMoraleContent,
		lblRecruitPassingValue, lblRecruitMentalValue, lblRecruitRunningValue,
		lblRecruitEnduranceValue, lblRecruitReceivingValue, lblRecruitLeadershipValue,
		lblRecruitKickingValue, lblRecruitKickDistanceValue, lblRecruitSkillValue,
		lblRecruitCoverbackValue, lblRecruitBlockingValue, lblRecruitHittingValue,
		lblRecruitDefenseValue, lblStat2, lblStat3, lblStat4, lblStat5, lblStat6, lblPlayerOfGame,
		lblPlayerOfWeek, lblOtherSchools;
	private RatingBar progOverallRating, progRatingQB, progRatingRB, progRatingFB, progRatingWR,
		progRatingTE, progRatingG, progRatingT, progRatingC, progRatingP, progRatingK, progRatingDT,
		progRatingDE, progRatingLB, progRatingCB, progRatingSS, progRatingFS, progRatingStrength,
		progRatingAgility, progRatingArm, progRatingSpeed, progRatingHands, progRatingIntelligence,
		progRatingAccuracy, progRatingPass, progRatingRun, progRatingTackle, progRatingEndurance,
		progRatingKickDist, progRatingKickAccuracy, progLeadershipContent, progWorkEthicContent,
		progCompetitivnessContent, progTeamPlayerContent, progSportsmanshipContent, progSocialContent,
		progMarketContent, progSecurityContent, progLoyaltyContent, progWinningContent,
		progPlayingTimeContent, progLocationContent, progPrestigeContent, progPlayerMorale,
		progReportCertainty, progReportInterest;
	private PictureBox imgLogo, pbPlayerImage, pbPlayerPersonality, pbWatch, pbRemove;
	private Button btnHomeSkills, btnHomeOffense, btnHomeLine, btnHomeKicker, btnHomePunter,
		btnHomeDefense, cmdSetPlayerIDs;
	private ListBox lstAwards;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the controls that RefreshPlayerCard fills, in one scrolling panel in a strip below
	/// BuildLayout's 1100x600 card, where no view covers them.
	/// </summary>
	private void BuildCardControls()
	{
		this.cardPanel = new FlowLayoutPanel();
		this.pnlLogo = NewGroup();
		this.pnlTeamContent = NewGroup();
		this.pnlFFVContent = NewGroup();
		this.pnlRecruitOverview = NewGroup();
		this.panel1 = NewGroup();
		this.lblPlayerName = NewLabel();
		this.lblName = NewLabel();
		this.lblYear = NewLabel();
		this.lblStatus = NewLabel();
		this.lblAgeContent = NewLabel();
		this.lblHeightContent = NewLabel();
		this.lblWeightContent = NewLabel();
		this.lblRankingContent = NewLabel();
		this.lblStarRating = NewLabel();
		this.lblPlayerTraitContent = NewLabel();
		this.lblOverallRatingContent = NewLabel();
		this.lblRatingQB = NewLabel();
		this.lblRatingRB = NewLabel();
		this.lblRatingFB = NewLabel();
		this.lblRatingWR = NewLabel();
		this.lblRatingTE = NewLabel();
		this.lblRatingG = NewLabel();
		this.lblRatingT = NewLabel();
		this.lblRatingC = NewLabel();
		this.lblRatingP = NewLabel();
		this.lblRatingK = NewLabel();
		this.lblRatingDT = NewLabel();
		this.lblRatingDE = NewLabel();
		this.lblRatingLB = NewLabel();
		this.lblRatingCB = NewLabel();
		this.lblRatingSS = NewLabel();
		this.lblRatingFS = NewLabel();
		this.lblRatingStrengthContent = NewLabel();
		this.lblRatingAgilityContent = NewLabel();
		this.lblRatingArmContent = NewLabel();
		this.lblRatingSpeedContent = NewLabel();
		this.lblRatingHandsContent = NewLabel();
		this.lblRatingIntelligenceContent = NewLabel();
		this.lblRatingAccuracyContent = NewLabel();
		this.lblRatingPassContent = NewLabel();
		this.lblRatingRunContent = NewLabel();
		this.lblRatingTackleContent = NewLabel();
		this.lblRatingEnduranceContent = NewLabel();
		this.lblRatingKickDistContent = NewLabel();
		this.lblRatingKickAccuracyContent = NewLabel();
		this.lblLeadershipContent = NewLabel();
		this.lblWorkEthicContent = NewLabel();
		this.lblCompetitivenessContent = NewLabel();
		this.lblTeamPlayerContent = NewLabel();
		this.lblSportsmanshipContent = NewLabel();
		this.lblSocialContent = NewLabel();
		this.lblMarketContent = NewLabel();
		this.lblSecurityContent = NewLabel();
		this.lblLoyaltyContent = NewLabel();
		this.lblWinningContent = NewLabel();
		this.lblPlayingTimeContent = NewLabel();
		this.lblLocationContent = NewLabel();
		this.lblPrestigeContent = NewLabel();
		this.lblMoraleContent = NewLabel();
		this.lblRecruitPassingValue = NewLabel();
		this.lblRecruitMentalValue = NewLabel();
		this.lblRecruitRunningValue = NewLabel();
		this.lblRecruitEnduranceValue = NewLabel();
		this.lblRecruitReceivingValue = NewLabel();
		this.lblRecruitLeadershipValue = NewLabel();
		this.lblRecruitKickingValue = NewLabel();
		this.lblRecruitKickDistanceValue = NewLabel();
		this.lblRecruitSkillValue = NewLabel();
		this.lblRecruitCoverbackValue = NewLabel();
		this.lblRecruitBlockingValue = NewLabel();
		this.lblRecruitHittingValue = NewLabel();
		this.lblRecruitDefenseValue = NewLabel();
		this.lblStat2 = NewLabel();
		this.lblStat3 = NewLabel();
		this.lblStat4 = NewLabel();
		this.lblStat5 = NewLabel();
		this.lblStat6 = NewLabel();
		this.lblPlayerOfGame = NewLabel();
		this.lblPlayerOfWeek = NewLabel();
		this.lblOtherSchools = NewLabel();
		this.progOverallRating = NewBar();
		this.progRatingQB = NewBar();
		this.progRatingRB = NewBar();
		this.progRatingFB = NewBar();
		this.progRatingWR = NewBar();
		this.progRatingTE = NewBar();
		this.progRatingG = NewBar();
		this.progRatingT = NewBar();
		this.progRatingC = NewBar();
		this.progRatingP = NewBar();
		this.progRatingK = NewBar();
		this.progRatingDT = NewBar();
		this.progRatingDE = NewBar();
		this.progRatingLB = NewBar();
		this.progRatingCB = NewBar();
		this.progRatingSS = NewBar();
		this.progRatingFS = NewBar();
		this.progRatingStrength = NewBar();
		this.progRatingAgility = NewBar();
		this.progRatingArm = NewBar();
		this.progRatingSpeed = NewBar();
		this.progRatingHands = NewBar();
		this.progRatingIntelligence = NewBar();
		this.progRatingAccuracy = NewBar();
		this.progRatingPass = NewBar();
		this.progRatingRun = NewBar();
		this.progRatingTackle = NewBar();
		this.progRatingEndurance = NewBar();
		this.progRatingKickDist = NewBar();
		this.progRatingKickAccuracy = NewBar();
		this.progLeadershipContent = NewBar();
		this.progWorkEthicContent = NewBar();
		this.progCompetitivnessContent = NewBar();
		this.progTeamPlayerContent = NewBar();
		this.progSportsmanshipContent = NewBar();
		this.progSocialContent = NewBar();
		this.progMarketContent = NewBar();
		this.progSecurityContent = NewBar();
		this.progLoyaltyContent = NewBar();
		this.progWinningContent = NewBar();
		this.progPlayingTimeContent = NewBar();
		this.progLocationContent = NewBar();
		this.progPrestigeContent = NewBar();
		this.progPlayerMorale = NewBar();
		this.progReportCertainty = NewBar();
		this.progReportInterest = NewBar();
		this.imgLogo = new PictureBox { Size = new Size(65, 65), BackgroundImageLayout = ImageLayout.Zoom };
		this.pbPlayerImage = new PictureBox { Size = new Size(65, 90), SizeMode = PictureBoxSizeMode.StretchImage };
		this.pbPlayerPersonality = new PictureBox { Size = new Size(22, 22) };
		this.pbWatch = new PictureBox { Size = new Size(22, 22) };
		this.pbRemove = new PictureBox { Size = new Size(22, 22) };
		this.btnHomeSkills = new Button();
		this.btnHomeOffense = new Button();
		this.btnHomeLine = new Button();
		this.btnHomeKicker = new Button();
		this.btnHomePunter = new Button();
		this.btnHomeDefense = new Button();
		this.cmdSetPlayerIDs = new Button();
		this.lstAwards = new ListBox { Size = new Size(200, 60) };
		this.pnlLogo.Controls.Add(this.imgLogo);
		this.pnlTeamContent.Controls.AddRange(new Control[] { this.lblStat2, this.lblStat3, this.lblStat4,
			this.lblStat5, this.lblStat6 });
		this.pnlFFVContent.Controls.AddRange(new Control[] { this.lblPlayerOfGame, this.lblPlayerOfWeek,
			this.lstAwards });
		this.pnlRecruitOverview.Controls.AddRange(new Control[] { this.lblRecruitPassingValue,
			this.lblRecruitMentalValue, this.lblRecruitRunningValue, this.lblRecruitEnduranceValue,
			this.lblRecruitReceivingValue, this.lblRecruitLeadershipValue, this.lblRecruitKickingValue,
			this.lblRecruitKickDistanceValue, this.lblRecruitSkillValue, this.lblRecruitCoverbackValue,
			this.lblRecruitBlockingValue, this.lblRecruitHittingValue, this.lblRecruitDefenseValue,
			this.progReportCertainty, this.progReportInterest });
		this.panel1.Controls.AddRange(new Control[] { this.lblOtherSchools });
		this.cardPanel.Controls.AddRange(new Control[] { this.pnlLogo, this.pbPlayerImage,
			this.lblPlayerName, this.lblName, this.lblYear, this.lblStatus, this.lblAgeContent,
			this.lblHeightContent, this.lblWeightContent, this.lblRankingContent, this.lblStarRating,
			this.lblPlayerTraitContent, this.lblOverallRatingContent, this.progOverallRating,
			this.pbPlayerPersonality, this.pbWatch, this.pbRemove, this.cmdSetPlayerIDs,
			this.pnlTeamContent, this.pnlFFVContent, this.pnlRecruitOverview, this.panel1, this.lblRatingQB, this.progRatingQB,
			this.lblRatingRB, this.progRatingRB, this.lblRatingFB, this.progRatingFB, this.lblRatingWR,
			this.progRatingWR, this.lblRatingTE, this.progRatingTE, this.lblRatingG, this.progRatingG,
			this.lblRatingT, this.progRatingT, this.lblRatingC, this.progRatingC, this.lblRatingP,
			this.progRatingP, this.lblRatingK, this.progRatingK, this.lblRatingDT, this.progRatingDT,
			this.lblRatingDE, this.progRatingDE, this.lblRatingLB, this.progRatingLB, this.lblRatingCB,
			this.progRatingCB, this.lblRatingSS, this.progRatingSS, this.lblRatingFS, this.progRatingFS,
			this.lblRatingStrengthContent, this.progRatingStrength, this.lblRatingAgilityContent,
			this.progRatingAgility, this.lblRatingArmContent, this.progRatingArm, this.lblRatingSpeedContent,
			this.progRatingSpeed, this.lblRatingHandsContent, this.progRatingHands,
			this.lblRatingIntelligenceContent, this.progRatingIntelligence, this.lblRatingAccuracyContent,
			this.progRatingAccuracy, this.lblRatingPassContent, this.progRatingPass, this.lblRatingRunContent,
			this.progRatingRun, this.lblRatingTackleContent, this.progRatingTackle,
			this.lblRatingEnduranceContent, this.progRatingEndurance, this.lblRatingKickDistContent,
			this.progRatingKickDist, this.lblRatingKickAccuracyContent, this.progRatingKickAccuracy,
			this.lblLeadershipContent, this.progLeadershipContent, this.lblWorkEthicContent,
			this.progWorkEthicContent, this.lblCompetitivenessContent, this.progCompetitivnessContent,
			this.lblTeamPlayerContent, this.progTeamPlayerContent, this.lblSportsmanshipContent,
			this.progSportsmanshipContent, this.lblSocialContent, this.progSocialContent,
			this.lblMarketContent, this.progMarketContent, this.lblSecurityContent, this.progSecurityContent,
			this.lblLoyaltyContent, this.progLoyaltyContent, this.lblWinningContent, this.progWinningContent,
			this.lblPlayingTimeContent, this.progPlayingTimeContent, this.lblLocationContent,
			this.progLocationContent, this.lblPrestigeContent, this.progPrestigeContent,
			this.lblMoraleContent, this.progPlayerMorale });
		this.cardPanel.AutoScroll = true;
		this.cardPanel.BackColor = Color.FromArgb(51, 51, 51);
		this.cardPanel.ForeColor = Color.White;
		this.cardPanel.Location = new Point(0, 600);
		this.cardPanel.Size = new Size(1100, 300);
		this.Controls.Add(this.cardPanel);
		this.ClientSize = new Size(1100, 900);
	}

	private static FlowLayoutPanel NewGroup()
	{
		return new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(1070, 0) };
	}

	private static Label NewLabel()
	{
		return new Label { AutoSize = true };
	}

	private static RatingBar NewBar()
	{
		return new RatingBar { Size = new Size(100, 12) };
	}
}
