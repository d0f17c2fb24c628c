/*
 * Declares the saved state of League: each persisted field carries a protobuf-net ProtoMember tag,
 * and the class is also marked Serializable for .NET serialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Xml.Serialization;
using Ionic.Zip;
using ProtoBuf;

namespace IXDATOR
{
	[Serializable]
	[ProtoContract]
	public partial class League
	{
		#region Member Variables
		/// <summary>
		/// The tag numbers are the keys under which values are written to and read from protobuf
		/// data, so an existing field's tag must stay the same and any new field needs a number not
		/// already used here.
		/// </summary>
		[ProtoMember(6)]
		string leaguename;
		[ProtoMember(7)]
		int currentseason;
		[ProtoMember(8)]
		int lastplayerid;
		[ProtoMember(9)]
		int lastgameid;
		[ProtoMember(10)]
		Enums.LeagueState state;
		[ProtoMember(11)]
		string leaguepassword;
		/// <summary>
		/// This field has no tag and is NonSerialized, so neither serializer stores it, and it
		/// holds false after a load.
		/// </summary>
		[NonSerialized]
		bool ProcessingFlag;
		[ProtoMember(12)]
		Guid exportkey;
		[ProtoMember(13)]
		Guid leaguekey;
		/// <summary>
		/// The initializer means a newly constructed League has a Records instance here rather than
		/// null.
		/// </summary>
		[ProtoMember(14)]
		Records m_Records = new Records ();
		[ProtoMember(16)]
		string m_Style = "";
		[ProtoMember(17)]
		RecruitingClass m_RecruitingClass;
		[ProtoMember(18)]
		int m_RecruitingRounds = 0;
		[ProtoMember(19)]
		string m_ChatIPAddress = "";
		[ProtoMember(20)]
		short m_ChatPortNumber = 0;
		/// <summary>
		/// The initializers on this field and the next give a new League the PC type and the Open
		/// format until something else is assigned.
		/// </summary>
		[ProtoMember(29)]
		Enums.LeagueType m_LeagueType = Enums.LeagueType.PC;
		[ProtoMember(30)]
		Enums.LeagueFormat m_LeagueFormat = Enums.LeagueFormat.Open;
		[ProtoMember(37)]
		bool m_ExportPlayers;
		[ProtoMember(38)]
		bool m_ExportPlayerPictures;
		[ProtoMember(39)]
		bool m_PublishHTML;
		[ProtoMember(40)]
		int mostrecentweekprocessed;
		[ProtoMember(44)]
		bool m_PublishDB;
		[ProtoMember(45)]
		bool m_PublishPBP;
		[ProtoMember(46)]
		bool m_PublishZip;
		/// <summary>
		/// The m_HOF_ group holds integer settings whose starting values differ widely, for example
		/// 12000 here and 3 for sacks.
		/// </summary>
		[ProtoMember(48)]
		int m_HOF_PassingYards = 12000;
		[ProtoMember(49)]
		int m_HOF_RushingYards = 6000;
		[ProtoMember(50)]
		int m_HOF_ReceivingYards = 5000;
		[ProtoMember(51)]
		int m_HOF_Catches = 300;
		[ProtoMember(52)]
		int m_HOF_Tackles = 175;
		[ProtoMember(53)]
		int m_HOF_Sacks = 3;
		[ProtoMember(54)]
		int m_HOF_Interceptions = 15;
		[ProtoMember(55)]
		int m_HOF_Points = 100;
		[ProtoMember(56)]
		int m_HOF_Pancakes = 100;
		[ProtoMember(57)]
		bool m_ArchiveHTML;
		/// <summary>
		/// Only these raw bytes are tagged. The Bitmap on the next line has no ProtoMember, so
		/// protobuf-net never writes it, and it has to be rebuilt from these bytes after a load.
		/// </summary>
		[ProtoMember(63)]
		byte[] _LeagueBackgroundBytes;
		Bitmap _LeagueBackground;
		[ProtoMember(64)]
		bool _DisableInjuries = false;
		[ProtoMember(65)]
		bool _DisablePlayDisplay = false;
		[ProtoMember(66)]
		bool _DisableHTMLMenu = false;
		[ProtoMember(67)]
		int m_HOF_PassTDs = 3;
		[ProtoMember(68)]
		int m_HOF_RushTDs = 3;
		[ProtoMember(69)]
		int m_HOF_RecTDs = 3;
		[ProtoMember(70)]
		int m_HOF_FGM = 3;
		[ProtoMember(71)]
		int m_HOF_XPM = 3;
		[ProtoMember(72)]
		int m_HOF_PuntsInside20 = 3;
		[ProtoMember(74)]
		bool _DisableHiddenScores;
		[ProtoMember(77)]
		Enums.OvertimeFormat _LeagueOvertimeFormat = Enums.OvertimeFormat.SuddenDeath;
		[ProtoMember(79)]
		Top10Records _LeagueTop10Records;
		[ProtoMember(81)]
		string _LeagueNewspaperName = "The Prosper Point";
		[ProtoMember(82)]
		int _TradeDeadlineWeek;
		[ProtoMember(85)]
		bool _DisableCustomPlaybooks;
		[ProtoMember(86)]
		Team _NFCProBowlTeam;
		[ProtoMember(87)]
		Team _AFCProBowlTeam;
		[ProtoMember(90)]
		Enums.PlayerImportType _PlayerImportType = Enums.PlayerImportType.FirstAndLastName;
		[ProtoMember(93)]
		bool _PersonalitiesEnabled = true;
		[ProtoMember(95)]
		string _CustomCSS;
		[ProtoMember(96)]
		string _PlayerBubbleText;
		[ProtoMember(97)]
		string _ForumLink;
		[ProtoMember(107)]
		int m_RushingModifier;
		[ProtoMember(108)]
		int m_PassingModifier;
		[ProtoMember(116)]
		int lastcoachid;
		[ProtoMember(120)]
		string _CustomPlays;
		[ProtoMember(123)]
		bool _CanBeFired;
		[ProtoMember(124)]
		Enums.GameMode _GameMode = Enums.GameMode.Blitz;
		[ProtoMember(126)]
		decimal _Version;
		[ProtoMember(127)]
		bool _HardMode;
		[ProtoMember(132)]
		Enums.PrestigeChange _PrestigeChangeSetting = Enums.PrestigeChange.FullReset;
		#endregion
	}
}
