/*
 * Shows a panel that ranks teams in four per-game statistics (points, yards, passing yards,
 * rushing yards) and switches between an offensive and a defensive view. Clicking one of two
 * labels stores a view key in selectedView, moves SelectionArrow beside that label and calls
 * RefreshLeaders, which also runs once when the panel loads. RefreshLeaders reads the team list
 * from LeagueContext.GameSettings and sorts it once per statistic. It writes each ranked team's
 * abbreviation and formatted value into labels it finds by name in Controls. The top-ranked team
 * also sets that category's logo image and colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using IXDATOR;



public sealed class TeamLeadersPanel : PanelBase
{
	/// <summary>
	/// Holds one of two StringTable keys naming the active view. It stays null until the Load
	/// handler sets the offensive key, and RefreshLeaders writes nothing while it matches neither
	/// key.
	/// </summary>
	private string selectedView;

	private IContainer components;

	private Label OffenseLabel;

	private Label DefenseLabel;

	/// <summary>
	/// Moved up and down by the two label click handlers to sit 2 pixels above the chosen label's
	/// top. For example, OffenseLabel at top 85 puts it at 83, which is its starting position.
	/// </summary>
	internal PictureBox SelectionArrow;

	internal Label YardsHeaderValue;

	internal Label PassingHeaderValue;

	internal Label PointsHeaderValue;

	internal PictureBox PassingLogo;

	internal Label PassingLeaderName;

	internal Label PassingAbbr1;

	internal Label PassingAbbr2;

	internal Label PassingAbbr3;

	internal Label PassingAbbr4;

	internal Label PassingValue1;

	internal Label PassingValue2;

	internal Label PassingValue3;

	internal Label PassingValue4;

	internal PictureBox YardsLogo;

	internal Label YardsLeaderName;

	internal Label YardsAbbr1;

	internal Label YardsAbbr2;

	internal Label YardsAbbr3;

	internal Label YardsAbbr4;

	internal Label YardsValue1;

	internal Label YardsValue2;

	internal Label YardsValue3;

	internal Label YardsValue4;

	internal PictureBox PointsLogo;

	internal Label PointsLeaderName;

	internal Label PointsValue4;

	internal Label PointsValue3;

	internal Label PointsValue2;

	internal Label PointsValue1;

	internal Label PointsAbbr4;

	internal Label PointsAbbr3;

	internal Label PointsAbbr1;

	internal Label PointsAbbr2;

	internal Label RushingHeaderValue;

	internal PictureBox RushingLogo;

	internal Label RushingLeaderName;

	internal Label RushingAbbr1;

	internal Label RushingAbbr2;

	internal Label RushingAbbr3;

	internal Label RushingAbbr4;

	internal Label RushingValue1;

	internal Label RushingValue2;

	internal Label RushingValue3;

	internal Label RushingValue4;

	public TeamLeadersPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Picks the offensive view before the first refresh so that RefreshLeaders has a key to match.
	/// </summary>
	private void TeamLeadersPanel_Load(object sender, EventArgs e)
	{
		selectedView = StringTable.esa(940297142);
		RefreshLeaders();
	}

	/// <summary>
	/// Rebuilds every leader column from the current league data, reusing the same labels for both
	/// views. It returns early without touching any control when no game settings exist.
	/// </summary>
	public void RefreshLeaders()
	{
		if (LeagueContext.GameSettings == null)
		{
			return;
		}
		// Only teams with at least one game are ranked, so the averages of teams yet to play don't
		// compete. If no team has played, the whole team list is ranked instead so the panel still
		// fills.
		List<Team> teams = LeagueContext.GameSettings.Teams.Where(team => team.GamesPlayed > 0).ToList();
		if (teams.Count == 0)
		{
			teams = LeagueContext.GameSettings.Teams.ToList();
		}
		// In the offensive view a higher average ranks first, hence OrderByDescending.
		if (selectedView == StringTable.esa(940297142))
		{
			// Take(5) caps the list at five. When fewer teams exist, the teams.Count >= i check
			// stops rows past the end of the list.
			List<Team> pointsLeaders = teams.OrderByDescending(team => team.SeasonStats.PointsForPerGame).Take(5).ToList();
			// Index 0 is the top team; its logo and color head the column.
			PointsLogo.Image = pointsLeaders[0].TeamLogo;
			PointsLogo.BackColor = pointsLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					// Controls is indexed by control Name, so each target label's Name must be the
					// StringTable prefix followed by the row number i.
					Controls[StringTable.esa(940286642) + i].Text = pointsLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286655) + i].Text = pointsLeaders[i - 1].SeasonStats.PointsForPerGame.ToString(StringTable.esa(940286639));
					// Only the first row takes the leader's team color as its background, which
					// highlights the top entry.
					if (i == 1)
					{
						Controls[StringTable.esa(940286642) + i].BackColor = pointsLeaders[0].TeamColor;
						Controls[StringTable.esa(940286655) + i].BackColor = pointsLeaders[0].TeamColor;
					}
				}
			}
			// Same steps as the points column, ranked by yards gained per game.
			List<Team> yardsLeaders = teams.OrderByDescending(team => team.SeasonStats.YardsForPerGame).Take(5).ToList();
			YardsLogo.Image = yardsLeaders[0].TeamLogo;
			YardsLogo.BackColor = yardsLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286676) + i].Text = yardsLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286657) + i].Text = yardsLeaders[i - 1].SeasonStats.YardsForPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286676) + i].BackColor = yardsLeaders[0].TeamColor;
						Controls[StringTable.esa(940286657) + i].BackColor = yardsLeaders[0].TeamColor;
					}
				}
			}
			// Same steps again, ranked by passing yards per game.
			List<Team> passingLeaders = teams.OrderByDescending(team => team.SeasonStats.PassingYardsPerGame).Take(5).ToList();
			PassingLogo.Image = passingLeaders[0].TeamLogo;
			PassingLogo.BackColor = passingLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286704) + i].Text = passingLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286690) + i].Text = passingLeaders[i - 1].SeasonStats.PassingYardsPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286704) + i].BackColor = passingLeaders[0].TeamColor;
						Controls[StringTable.esa(940286690) + i].BackColor = passingLeaders[0].TeamColor;
					}
				}
			}
			// Same steps again, ranked by rushing yards per game.
			List<Team> rushingLeaders = teams.OrderByDescending(team => team.SeasonStats.RushingYardsPerGame).Take(5).ToList();
			RushingLogo.Image = rushingLeaders[0].TeamLogo;
			RushingLogo.BackColor = rushingLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286700) + i].Text = rushingLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286494) + i].Text = rushingLeaders[i - 1].SeasonStats.RushingYardsPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286700) + i].BackColor = rushingLeaders[0].TeamColor;
						Controls[StringTable.esa(940286494) + i].BackColor = rushingLeaders[0].TeamColor;
					}
				}
			}
		}
		// In the defensive view fewer points or yards allowed is better, so OrderBy ranks
		// ascending. Switching views overwrites the labels the offensive view filled.
		if (selectedView == StringTable.esa(940297092))
		{
			// For example, teams allowing 17.2, 21.0 and 24.5 points per game fill rows 1, 2 and 3
			// in that order.
			List<Team> pointsLeaders = teams.OrderBy(team => team.SeasonStats.PointsAgainstPerGame).Take(5).ToList();
			PointsLogo.Image = pointsLeaders[0].TeamLogo;
			PointsLogo.BackColor = pointsLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286642) + i].Text = pointsLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286655) + i].Text = pointsLeaders[i - 1].SeasonStats.PointsAgainstPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286642) + i].BackColor = pointsLeaders[0].TeamColor;
						Controls[StringTable.esa(940286655) + i].BackColor = pointsLeaders[0].TeamColor;
					}
				}
			}
			List<Team> yardsLeaders = teams.OrderBy(team => team.SeasonStats.YardsAgainstPerGame).Take(5).ToList();
			YardsLogo.Image = yardsLeaders[0].TeamLogo;
			YardsLogo.BackColor = yardsLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286676) + i].Text = yardsLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286657) + i].Text = yardsLeaders[i - 1].SeasonStats.YardsAgainstPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286676) + i].BackColor = yardsLeaders[0].TeamColor;
						Controls[StringTable.esa(940286657) + i].BackColor = yardsLeaders[0].TeamColor;
					}
				}
			}
			List<Team> passingLeaders = teams.OrderBy(team => team.SeasonStats.PassingYardsAgainstPerGame).Take(5).ToList();
			PassingLogo.Image = passingLeaders[0].TeamLogo;
			PassingLogo.BackColor = passingLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286704) + i].Text = passingLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286690) + i].Text = passingLeaders[i - 1].SeasonStats.PassingYardsAgainstPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286704) + i].BackColor = passingLeaders[0].TeamColor;
						Controls[StringTable.esa(940286690) + i].BackColor = passingLeaders[0].TeamColor;
					}
				}
			}
			List<Team> rushingLeaders = teams.OrderBy(team => team.SeasonStats.RushingYardsAgainstPerGame).Take(5).ToList();
			RushingLogo.Image = rushingLeaders[0].TeamLogo;
			RushingLogo.BackColor = rushingLeaders[0].TeamColor;
			for (int i = 1; i <= 5; i++)
			{
				if (teams.Count >= i)
				{
					Controls[StringTable.esa(940286700) + i].Text = rushingLeaders[i - 1].Abbreviation.ToUpper();
					Controls[StringTable.esa(940286494) + i].Text = rushingLeaders[i - 1].SeasonStats.RushingYardsAgainstPerGame.ToString(StringTable.esa(940286639));
					if (i == 1)
					{
						Controls[StringTable.esa(940286700) + i].BackColor = rushingLeaders[0].TeamColor;
						Controls[StringTable.esa(940286494) + i].BackColor = rushingLeaders[0].TeamColor;
					}
				}
			}
		}
	}

	/// <summary>
	/// Disposes the components container only when disposing is true and it is not null, then calls
	/// the base implementation.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the fixed layout of four columns, from left to right points, yards, passing and
	/// rushing, with logos at x 220, 439, 658 and 877. Each column has a header strip, a logo and
	/// four abbreviation/value rows. It also builds the two view labels, whose click handlers set
	/// selectedView, move the arrow and refresh. BeginInit/EndInit and SuspendLayout/ResumeLayout
	/// bracket the setup, and the Load handler is attached here.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(TeamLeadersPanel));
		this.OffenseLabel = new Label();
		this.DefenseLabel = new Label();
		this.SelectionArrow = new PictureBox();
		this.YardsHeaderValue = new Label();
		this.PassingHeaderValue = new Label();
		this.PointsHeaderValue = new Label();
		this.PassingLogo = new PictureBox();
		this.PassingLeaderName = new Label();
		this.PassingAbbr1 = new Label();
		this.PassingAbbr2 = new Label();
		this.PassingAbbr3 = new Label();
		this.PassingAbbr4 = new Label();
		this.PassingValue1 = new Label();
		this.PassingValue2 = new Label();
		this.PassingValue3 = new Label();
		this.PassingValue4 = new Label();
		this.YardsLogo = new PictureBox();
		this.YardsLeaderName = new Label();
		this.YardsAbbr1 = new Label();
		this.YardsAbbr2 = new Label();
		this.YardsAbbr3 = new Label();
		this.YardsAbbr4 = new Label();
		this.YardsValue1 = new Label();
		this.YardsValue2 = new Label();
		this.YardsValue3 = new Label();
		this.YardsValue4 = new Label();
		this.PointsLogo = new PictureBox();
		this.PointsLeaderName = new Label();
		this.PointsValue4 = new Label();
		this.PointsValue3 = new Label();
		this.PointsValue2 = new Label();
		this.PointsValue1 = new Label();
		this.PointsAbbr4 = new Label();
		this.PointsAbbr3 = new Label();
		this.PointsAbbr1 = new Label();
		this.PointsAbbr2 = new Label();
		this.RushingHeaderValue = new Label();
		this.RushingLogo = new PictureBox();
		this.RushingLeaderName = new Label();
		this.RushingAbbr1 = new Label();
		this.RushingAbbr2 = new Label();
		this.RushingAbbr3 = new Label();
		this.RushingAbbr4 = new Label();
		this.RushingValue1 = new Label();
		this.RushingValue2 = new Label();
		this.RushingValue3 = new Label();
		this.RushingValue4 = new Label();
		((ISupportInitialize)this.SelectionArrow).BeginInit();
		((ISupportInitialize)this.PassingLogo).BeginInit();
		((ISupportInitialize)this.YardsLogo).BeginInit();
		((ISupportInitialize)this.PointsLogo).BeginInit();
		((ISupportInitialize)this.RushingLogo).BeginInit();
		base.SuspendLayout();
		this.OffenseLabel.BackColor = Color.Transparent;
		this.OffenseLabel.Location = new Point(36, 85);
		this.OffenseLabel.Name = StringTable.esa(940286472);
		this.OffenseLabel.Size = new Size(173, 18);
		this.OffenseLabel.TabIndex = 0;
		this.OffenseLabel.Click += delegate(object sender, EventArgs e)
		{
			this.selectedView = StringTable.esa(940297142);
			this.SelectionArrow.Top = this.OffenseLabel.Top - 2;
			this.RefreshLeaders();
		};
		this.DefenseLabel.BackColor = Color.Transparent;
		this.DefenseLabel.Location = new Point(36, 133);
		this.DefenseLabel.Name = StringTable.esa(940286521);
		this.DefenseLabel.Size = new Size(163, 18);
		this.DefenseLabel.TabIndex = 1;
		this.DefenseLabel.Click += delegate(object sender, EventArgs e)
		{
			this.selectedView = StringTable.esa(940297092);
			this.SelectionArrow.Top = this.DefenseLabel.Top - 2;
			this.RefreshLeaders();
		};
		this.SelectionArrow.BackColor = Color.Transparent;
		this.SelectionArrow.Image = (Image)resources.GetObject(StringTable.esa(940296381));
		this.SelectionArrow.Location = new Point(14, 83);
		this.SelectionArrow.Name = StringTable.esa(940296406);
		this.SelectionArrow.Size = new Size(22, 22);
		this.SelectionArrow.SizeMode = PictureBoxSizeMode.CenterImage;
		this.SelectionArrow.TabIndex = 755;
		this.SelectionArrow.TabStop = false;
		this.YardsHeaderValue.BackColor = Color.Maroon;
		this.YardsHeaderValue.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.YardsHeaderValue.ForeColor = Color.White;
		this.YardsHeaderValue.Location = new Point(600, 58);
		this.YardsHeaderValue.Name = StringTable.esa(940286510);
		this.YardsHeaderValue.Size = new Size(58, 35);
		this.YardsHeaderValue.TabIndex = 772;
		this.YardsHeaderValue.TextAlign = ContentAlignment.MiddleRight;
		this.PassingHeaderValue.BackColor = Color.Maroon;
		this.PassingHeaderValue.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PassingHeaderValue.ForeColor = Color.White;
		this.PassingHeaderValue.Location = new Point(819, 58);
		this.PassingHeaderValue.Name = StringTable.esa(940286558);
		this.PassingHeaderValue.Size = new Size(58, 35);
		this.PassingHeaderValue.TabIndex = 783;
		this.PassingHeaderValue.TextAlign = ContentAlignment.MiddleRight;
		this.PointsHeaderValue.BackColor = Color.Maroon;
		this.PointsHeaderValue.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PointsHeaderValue.ForeColor = Color.White;
		this.PointsHeaderValue.Location = new Point(381, 58);
		this.PointsHeaderValue.Name = StringTable.esa(940286537);
		this.PointsHeaderValue.Size = new Size(58, 35);
		this.PointsHeaderValue.TabIndex = 761;
		this.PointsHeaderValue.TextAlign = ContentAlignment.MiddleRight;
		this.PassingLogo.BackColor = Color.Transparent;
		this.PassingLogo.Location = new Point(658, 59);
		this.PassingLogo.Name = StringTable.esa(940286590);
		this.PassingLogo.Size = new Size(34, 34);
		this.PassingLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		this.PassingLogo.TabIndex = 788;
		this.PassingLogo.TabStop = false;
		this.PassingLeaderName.BackColor = Color.Maroon;
		this.PassingLeaderName.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PassingLeaderName.ForeColor = Color.White;
		this.PassingLeaderName.Location = new Point(691, 58);
		this.PassingLeaderName.Name = StringTable.esa(940286568);
		this.PassingLeaderName.Size = new Size(137, 35);
		this.PassingLeaderName.TabIndex = 778;
		this.PassingLeaderName.TextAlign = ContentAlignment.MiddleLeft;
		this.PassingAbbr1.BackColor = Color.Transparent;
		this.PassingAbbr1.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PassingAbbr1.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingAbbr1.Location = new Point(690, 99);
		this.PassingAbbr1.Name = StringTable.esa(940286363);
		this.PassingAbbr1.Size = new Size(119, 17);
		this.PassingAbbr1.TabIndex = 779;
		this.PassingAbbr2.BackColor = Color.Transparent;
		this.PassingAbbr2.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PassingAbbr2.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingAbbr2.Location = new Point(690, 125);
		this.PassingAbbr2.Name = StringTable.esa(940286346);
		this.PassingAbbr2.Size = new Size(119, 17);
		this.PassingAbbr2.TabIndex = 780;
		this.PassingAbbr3.BackColor = Color.Transparent;
		this.PassingAbbr3.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PassingAbbr3.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingAbbr3.Location = new Point(690, 150);
		this.PassingAbbr3.Name = StringTable.esa(940286389);
		this.PassingAbbr3.Size = new Size(119, 17);
		this.PassingAbbr3.TabIndex = 781;
		this.PassingAbbr4.BackColor = Color.Transparent;
		this.PassingAbbr4.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PassingAbbr4.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingAbbr4.Location = new Point(690, 175);
		this.PassingAbbr4.Name = StringTable.esa(940286372);
		this.PassingAbbr4.Size = new Size(119, 17);
		this.PassingAbbr4.TabIndex = 782;
		this.PassingValue1.BackColor = Color.Transparent;
		this.PassingValue1.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PassingValue1.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingValue1.Location = new Point(818, 94);
		this.PassingValue1.Name = StringTable.esa(940286423);
		this.PassingValue1.Size = new Size(58, 20);
		this.PassingValue1.TabIndex = 784;
		this.PassingValue1.TextAlign = ContentAlignment.MiddleRight;
		this.PassingValue2.BackColor = Color.Transparent;
		this.PassingValue2.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PassingValue2.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingValue2.Location = new Point(818, 120);
		this.PassingValue2.Name = StringTable.esa(940286406);
		this.PassingValue2.Size = new Size(58, 20);
		this.PassingValue2.TabIndex = 785;
		this.PassingValue2.TextAlign = ContentAlignment.MiddleRight;
		this.PassingValue3.BackColor = Color.Transparent;
		this.PassingValue3.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PassingValue3.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingValue3.Location = new Point(818, 146);
		this.PassingValue3.Name = StringTable.esa(940286449);
		this.PassingValue3.Size = new Size(58, 20);
		this.PassingValue3.TabIndex = 786;
		this.PassingValue3.TextAlign = ContentAlignment.MiddleRight;
		this.PassingValue4.BackColor = Color.Transparent;
		this.PassingValue4.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PassingValue4.ForeColor = Color.FromArgb(51, 51, 51);
		this.PassingValue4.Location = new Point(818, 171);
		this.PassingValue4.Name = StringTable.esa(940286432);
		this.PassingValue4.Size = new Size(58, 20);
		this.PassingValue4.TabIndex = 787;
		this.PassingValue4.TextAlign = ContentAlignment.MiddleRight;
		this.YardsLogo.BackColor = Color.Transparent;
		this.YardsLogo.Location = new Point(439, 59);
		this.YardsLogo.Name = StringTable.esa(940286227);
		this.YardsLogo.Size = new Size(34, 34);
		this.YardsLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		this.YardsLogo.TabIndex = 777;
		this.YardsLogo.TabStop = false;
		this.YardsLeaderName.BackColor = Color.Maroon;
		this.YardsLeaderName.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.YardsLeaderName.ForeColor = Color.White;
		this.YardsLeaderName.Location = new Point(472, 58);
		this.YardsLeaderName.Name = StringTable.esa(940286236);
		this.YardsLeaderName.Size = new Size(137, 35);
		this.YardsLeaderName.TabIndex = 767;
		this.YardsLeaderName.TextAlign = ContentAlignment.MiddleLeft;
		this.YardsAbbr1.BackColor = Color.Transparent;
		this.YardsAbbr1.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.YardsAbbr1.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsAbbr1.Location = new Point(473, 99);
		this.YardsAbbr1.Name = StringTable.esa(940286222);
		this.YardsAbbr1.Size = new Size(119, 17);
		this.YardsAbbr1.TabIndex = 768;
		this.YardsAbbr2.BackColor = Color.Transparent;
		this.YardsAbbr2.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.YardsAbbr2.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsAbbr2.Location = new Point(473, 125);
		this.YardsAbbr2.Name = StringTable.esa(940286264);
		this.YardsAbbr2.Size = new Size(119, 17);
		this.YardsAbbr2.TabIndex = 769;
		this.YardsAbbr3.BackColor = Color.Transparent;
		this.YardsAbbr3.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.YardsAbbr3.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsAbbr3.Location = new Point(473, 150);
		this.YardsAbbr3.Name = StringTable.esa(940286250);
		this.YardsAbbr3.Size = new Size(119, 17);
		this.YardsAbbr3.TabIndex = 770;
		this.YardsAbbr4.BackColor = Color.Transparent;
		this.YardsAbbr4.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.YardsAbbr4.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsAbbr4.Location = new Point(473, 175);
		this.YardsAbbr4.Name = StringTable.esa(940286292);
		this.YardsAbbr4.Size = new Size(119, 17);
		this.YardsAbbr4.TabIndex = 771;
		this.YardsValue1.BackColor = Color.Transparent;
		this.YardsValue1.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.YardsValue1.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsValue1.Location = new Point(599, 94);
		this.YardsValue1.Name = StringTable.esa(940286278);
		this.YardsValue1.Size = new Size(58, 20);
		this.YardsValue1.TabIndex = 773;
		this.YardsValue1.TextAlign = ContentAlignment.MiddleRight;
		this.YardsValue2.BackColor = Color.Transparent;
		this.YardsValue2.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.YardsValue2.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsValue2.Location = new Point(599, 120);
		this.YardsValue2.Name = StringTable.esa(940286326);
		this.YardsValue2.Size = new Size(58, 20);
		this.YardsValue2.TabIndex = 774;
		this.YardsValue2.TextAlign = ContentAlignment.MiddleRight;
		this.YardsValue3.BackColor = Color.Transparent;
		this.YardsValue3.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.YardsValue3.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsValue3.Location = new Point(599, 146);
		this.YardsValue3.Name = StringTable.esa(940286310);
		this.YardsValue3.Size = new Size(58, 20);
		this.YardsValue3.TabIndex = 775;
		this.YardsValue3.TextAlign = ContentAlignment.MiddleRight;
		this.YardsValue4.BackColor = Color.Transparent;
		this.YardsValue4.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.YardsValue4.ForeColor = Color.FromArgb(51, 51, 51);
		this.YardsValue4.Location = new Point(599, 171);
		this.YardsValue4.Name = StringTable.esa(940286102);
		this.YardsValue4.Size = new Size(58, 20);
		this.YardsValue4.TabIndex = 776;
		this.YardsValue4.TextAlign = ContentAlignment.MiddleRight;
		this.PointsLogo.BackColor = Color.Transparent;
		this.PointsLogo.Location = new Point(220, 59);
		this.PointsLogo.Name = StringTable.esa(940286086);
		this.PointsLogo.Size = new Size(34, 34);
		this.PointsLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		this.PointsLogo.TabIndex = 766;
		this.PointsLogo.TabStop = false;
		this.PointsLeaderName.BackColor = Color.Maroon;
		this.PointsLeaderName.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PointsLeaderName.ForeColor = Color.White;
		this.PointsLeaderName.Location = new Point(253, 58);
		this.PointsLeaderName.Name = StringTable.esa(940286131);
		this.PointsLeaderName.Size = new Size(137, 35);
		this.PointsLeaderName.TabIndex = 756;
		this.PointsLeaderName.TextAlign = ContentAlignment.MiddleLeft;
		this.PointsValue4.BackColor = Color.Transparent;
		this.PointsValue4.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PointsValue4.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsValue4.Location = new Point(381, 171);
		this.PointsValue4.Name = StringTable.esa(940286141);
		this.PointsValue4.Size = new Size(58, 20);
		this.PointsValue4.TabIndex = 765;
		this.PointsValue4.TextAlign = ContentAlignment.MiddleRight;
		this.PointsValue3.BackColor = Color.Transparent;
		this.PointsValue3.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PointsValue3.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsValue3.Location = new Point(381, 146);
		this.PointsValue3.Name = StringTable.esa(940286162);
		this.PointsValue3.Size = new Size(58, 20);
		this.PointsValue3.TabIndex = 764;
		this.PointsValue3.TextAlign = ContentAlignment.MiddleRight;
		this.PointsValue2.BackColor = Color.Transparent;
		this.PointsValue2.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PointsValue2.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsValue2.Location = new Point(381, 120);
		this.PointsValue2.Name = StringTable.esa(940286147);
		this.PointsValue2.Size = new Size(58, 20);
		this.PointsValue2.TabIndex = 763;
		this.PointsValue2.TextAlign = ContentAlignment.MiddleRight;
		this.PointsValue1.BackColor = Color.Transparent;
		this.PointsValue1.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PointsValue1.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsValue1.Location = new Point(381, 94);
		this.PointsValue1.Name = StringTable.esa(940286192);
		this.PointsValue1.Size = new Size(58, 20);
		this.PointsValue1.TabIndex = 762;
		this.PointsValue1.TextAlign = ContentAlignment.MiddleRight;
		this.PointsAbbr4.BackColor = Color.Transparent;
		this.PointsAbbr4.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PointsAbbr4.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsAbbr4.Location = new Point(254, 175);
		this.PointsAbbr4.Name = StringTable.esa(940286177);
		this.PointsAbbr4.Size = new Size(119, 17);
		this.PointsAbbr4.TabIndex = 760;
		this.PointsAbbr3.BackColor = Color.Transparent;
		this.PointsAbbr3.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PointsAbbr3.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsAbbr3.Location = new Point(254, 150);
		this.PointsAbbr3.Name = StringTable.esa(940285971);
		this.PointsAbbr3.Size = new Size(119, 17);
		this.PointsAbbr3.TabIndex = 759;
		this.PointsAbbr1.BackColor = Color.Transparent;
		this.PointsAbbr1.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PointsAbbr1.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsAbbr1.Location = new Point(254, 99);
		this.PointsAbbr1.Name = StringTable.esa(940285981);
		this.PointsAbbr1.Size = new Size(119, 17);
		this.PointsAbbr1.TabIndex = 757;
		this.PointsAbbr2.BackColor = Color.Transparent;
		this.PointsAbbr2.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.PointsAbbr2.ForeColor = Color.FromArgb(51, 51, 51);
		this.PointsAbbr2.Location = new Point(254, 125);
		this.PointsAbbr2.Name = StringTable.esa(940285967);
		this.PointsAbbr2.Size = new Size(119, 17);
		this.PointsAbbr2.TabIndex = 758;
		this.RushingHeaderValue.BackColor = Color.Maroon;
		this.RushingHeaderValue.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RushingHeaderValue.ForeColor = Color.White;
		this.RushingHeaderValue.Location = new Point(1038, 58);
		this.RushingHeaderValue.Name = StringTable.esa(940286009);
		this.RushingHeaderValue.Size = new Size(58, 35);
		this.RushingHeaderValue.TabIndex = 794;
		this.RushingHeaderValue.TextAlign = ContentAlignment.MiddleRight;
		this.RushingLogo.BackColor = Color.Transparent;
		this.RushingLogo.Location = new Point(877, 59);
		this.RushingLogo.Name = StringTable.esa(940285992);
		this.RushingLogo.Size = new Size(34, 34);
		this.RushingLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		this.RushingLogo.TabIndex = 799;
		this.RushingLogo.TabStop = false;
		this.RushingLeaderName.BackColor = Color.Maroon;
		this.RushingLeaderName.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RushingLeaderName.ForeColor = Color.White;
		this.RushingLeaderName.Location = new Point(910, 58);
		this.RushingLeaderName.Name = StringTable.esa(940286042);
		this.RushingLeaderName.Size = new Size(137, 35);
		this.RushingLeaderName.TabIndex = 789;
		this.RushingLeaderName.TextAlign = ContentAlignment.MiddleLeft;
		this.RushingAbbr1.BackColor = Color.Transparent;
		this.RushingAbbr1.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RushingAbbr1.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingAbbr1.Location = new Point(909, 99);
		this.RushingAbbr1.Name = StringTable.esa(940286021);
		this.RushingAbbr1.Size = new Size(119, 17);
		this.RushingAbbr1.TabIndex = 790;
		this.RushingAbbr2.BackColor = Color.Transparent;
		this.RushingAbbr2.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RushingAbbr2.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingAbbr2.Location = new Point(909, 125);
		this.RushingAbbr2.Name = StringTable.esa(940286068);
		this.RushingAbbr2.Size = new Size(119, 17);
		this.RushingAbbr2.TabIndex = 791;
		this.RushingAbbr3.BackColor = Color.Transparent;
		this.RushingAbbr3.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RushingAbbr3.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingAbbr3.Location = new Point(909, 150);
		this.RushingAbbr3.Name = StringTable.esa(940286055);
		this.RushingAbbr3.Size = new Size(119, 17);
		this.RushingAbbr3.TabIndex = 792;
		this.RushingAbbr4.BackColor = Color.Transparent;
		this.RushingAbbr4.Font = new Font(StringTable.esa(940281626), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RushingAbbr4.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingAbbr4.Location = new Point(909, 175);
		this.RushingAbbr4.Name = StringTable.esa(940294038);
		this.RushingAbbr4.Size = new Size(119, 17);
		this.RushingAbbr4.TabIndex = 793;
		this.RushingValue1.BackColor = Color.Transparent;
		this.RushingValue1.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RushingValue1.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingValue1.Location = new Point(1036, 94);
		this.RushingValue1.Name = StringTable.esa(940294017);
		this.RushingValue1.Size = new Size(58, 20);
		this.RushingValue1.TabIndex = 795;
		this.RushingValue1.TextAlign = ContentAlignment.MiddleRight;
		this.RushingValue2.BackColor = Color.Transparent;
		this.RushingValue2.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RushingValue2.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingValue2.Location = new Point(1036, 120);
		this.RushingValue2.Name = StringTable.esa(940294064);
		this.RushingValue2.Size = new Size(58, 20);
		this.RushingValue2.TabIndex = 796;
		this.RushingValue2.TextAlign = ContentAlignment.MiddleRight;
		this.RushingValue3.BackColor = Color.Transparent;
		this.RushingValue3.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RushingValue3.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingValue3.Location = new Point(1036, 146);
		this.RushingValue3.Name = StringTable.esa(940294051);
		this.RushingValue3.Size = new Size(58, 20);
		this.RushingValue3.TabIndex = 797;
		this.RushingValue3.TextAlign = ContentAlignment.MiddleRight;
		this.RushingValue4.BackColor = Color.Transparent;
		this.RushingValue4.Font = new Font(StringTable.esa(940281626), 12.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.RushingValue4.ForeColor = Color.FromArgb(51, 51, 51);
		this.RushingValue4.Location = new Point(1036, 171);
		this.RushingValue4.Name = StringTable.esa(940294098);
		this.RushingValue4.Size = new Size(58, 20);
		this.RushingValue4.TabIndex = 798;
		this.RushingValue4.TextAlign = ContentAlignment.MiddleRight;
		base.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.Black;
		this.BackgroundImage = (Image)resources.GetObject(StringTable.esa(940297432));
		base.Controls.Add(this.RushingHeaderValue);
		base.Controls.Add(this.RushingLogo);
		base.Controls.Add(this.RushingLeaderName);
		base.Controls.Add(this.RushingAbbr1);
		base.Controls.Add(this.RushingAbbr2);
		base.Controls.Add(this.RushingAbbr3);
		base.Controls.Add(this.RushingAbbr4);
		base.Controls.Add(this.RushingValue1);
		base.Controls.Add(this.RushingValue2);
		base.Controls.Add(this.RushingValue3);
		base.Controls.Add(this.RushingValue4);
		base.Controls.Add(this.YardsHeaderValue);
		base.Controls.Add(this.PassingHeaderValue);
		base.Controls.Add(this.PointsHeaderValue);
		base.Controls.Add(this.PassingLogo);
		base.Controls.Add(this.PassingLeaderName);
		base.Controls.Add(this.PassingAbbr1);
		base.Controls.Add(this.PassingAbbr2);
		base.Controls.Add(this.PassingAbbr3);
		base.Controls.Add(this.PassingAbbr4);
		base.Controls.Add(this.PassingValue1);
		base.Controls.Add(this.PassingValue2);
		base.Controls.Add(this.PassingValue3);
		base.Controls.Add(this.PassingValue4);
		base.Controls.Add(this.YardsLogo);
		base.Controls.Add(this.YardsLeaderName);
		base.Controls.Add(this.YardsAbbr1);
		base.Controls.Add(this.YardsAbbr2);
		base.Controls.Add(this.YardsAbbr3);
		base.Controls.Add(this.YardsAbbr4);
		base.Controls.Add(this.YardsValue1);
		base.Controls.Add(this.YardsValue2);
		base.Controls.Add(this.YardsValue3);
		base.Controls.Add(this.YardsValue4);
		base.Controls.Add(this.PointsLogo);
		base.Controls.Add(this.PointsLeaderName);
		base.Controls.Add(this.PointsValue4);
		base.Controls.Add(this.PointsValue3);
		base.Controls.Add(this.PointsValue2);
		base.Controls.Add(this.PointsValue1);
		base.Controls.Add(this.PointsAbbr4);
		base.Controls.Add(this.PointsAbbr3);
		base.Controls.Add(this.PointsAbbr1);
		base.Controls.Add(this.PointsAbbr2);
		base.Controls.Add(this.SelectionArrow);
		base.Controls.Add(this.DefenseLabel);
		base.Controls.Add(this.OffenseLabel);
		base.DoubleBuffered = true;
		base.Name = StringTable.esa(940294109);
		base.Size = new Size(1100, 200);
		base.Load += new EventHandler(this.TeamLeadersPanel_Load);
		((ISupportInitialize)this.SelectionArrow).EndInit();
		((ISupportInitialize)this.PassingLogo).EndInit();
		((ISupportInitialize)this.YardsLogo).EndInit();
		((ISupportInitialize)this.PointsLogo).EndInit();
		((ISupportInitialize)this.RushingLogo).EndInit();
		base.ResumeLayout(false);
	}
}
