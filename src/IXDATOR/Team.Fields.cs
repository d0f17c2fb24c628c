/*
 * Holds the saved state of a team as fields: identity, standings, stats, owner settings, logos,
 * strategy, recruiting, staff and game plans. Protobuf-net writes and reads each field marked with
 * a ProtoMember number. The Bitmap fields and CurrentPackageID carry no number, so protobuf-net
 * leaves them out. The image data is persisted through the matching byte arrays. Because the class
 * is also marked Serializable, .NET binary serialization includes every field except those marked
 * NonSerialized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using IXDATOR.Libraries;
using ProtoBuf;

namespace IXDATOR

{
    [Serializable]
    [ProtoContract]
    public partial class Team

    {
        #region Team Schedule Variables
        /// <summary>
        /// The ProtoMember numbers are the wire tags in saved data. Renumbering or reusing a tag
        /// changes how existing saved teams are read back, so new fields need new, unused numbers.
        /// </summary>
        [ProtoMember(1)]
        private int teamid;
        [ProtoMember(2)]
        private string school;
        [ProtoMember(3)]
        private string mascot;
        [ProtoMember(4)]
        private string abbreviation;
        [ProtoMember(5)]
        private string conference;
        [ProtoMember(6)]
        private string division;
        [ProtoMember(8)]
        private int lastyearstandings;
        [ProtoMember(10)]
        private PlayerStats seasonstats = new PlayerStats();
        [ProtoMember(11)]
        private PlayerStats bowlstats = new PlayerStats();
        #endregion
        #region Non-GameLogic Variables
        [ProtoMember(17)]
        private Records m_Records = new Records();
        [ProtoMember(18)]
        private bool cpurun;
        [ProtoMember(19)]
        private bool saveboxscores;
        [ProtoMember(20)]
        private bool savegamelogs;
        /// <summary>
        /// This field is excluded from binary serialization and has no protobuf tag, so a loaded
        /// Team gets the default value false.
        /// </summary>
        [NonSerialized]
        private bool _transientFlagOne;
        [ProtoMember(21)]
        private string teampassword;
        [ProtoMember(22)]
        private string m_TeamOwner;
        [ProtoMember(23)]
        private string m_TeamAIM;
        [ProtoMember(24)]
        private string m_TeamEmail;
        [ProtoMember(37)]
        private Guid exportkey;
        [NonSerialized]
        private int _transientValue;
        [ProtoMember(47)]
        private int lastyearconfstandings;
        [ProtoMember(48)]
        private int lastyearoverallstandings;
        [NonSerialized]
        private bool _transientFlagTwo;
        /// <summary>
        /// Each logo is persisted only as bytes. The Bitmap declared after it has no tag, so
        /// protobuf-net does not write it, and any image it holds is not restored from protobuf
        /// data.
        /// </summary>
        [ProtoMember(54)]
        private byte[] _TeamLogoBytes;
        private Bitmap _TeamLogo;
        [ProtoMember(55)]
        private byte[] _TeamLogoSmallBytes;
        private Bitmap _TeamLogoSmall;
        [ProtoMember(56)]
        private byte[] _TeamLogoEndzoneBytes;
        private Bitmap _TeamLogoEndzone;
        [ProtoMember(59)]
        private string _ExportVersion;
        [ProtoMember(67)]
        private string _LastImportStatus;
        /// <summary>
        /// DataFormat.Group writes each list item between group start and end markers instead of a
        /// length prefix. Changing it alters the wire format that existing data was written in.
        /// </summary>
        [ProtoMember(68, DataFormat = DataFormat.Group)]
        private List<NewsMessage> _NewsArticles;
        [ProtoMember(69)]
        private List<int> _WatchList = new List<int>();
        [ProtoMember(70)]
        private int _StrategyStarter;
        [ProtoMember(71)]
        private int _StrategyBackfield;
        [ProtoMember(72)]
        private int _StrategyPrimaryReceiver;
        [ProtoMember(74)]
        private string _HeadCoach;
        [ProtoMember(75)]
        private string _FieldType;
        [ProtoMember(76)]
        private byte[] _TeamLogoMidfieldBytes;
        private Bitmap _TeamLogoMidfield;
        [ProtoMember(77)]
        private Enums.Tempo _Tempo;
        [ProtoMember(78)]
        private int _Prestige;
        [ProtoMember(79)]
        private string _State;
        /// <summary>
        /// A Team that is constructed and never assigned a play style starts at PlayStyle.B rather
        /// than the enum's zero value.
        /// </summary>
        [ProtoMember(80)]
        private Enums.PlayStyle _PlayStyle = Enums.PlayStyle.B;
        [ProtoMember(81)]
        private RecruitingCenter _RecruitingCenter = new RecruitingCenter();
        [ProtoMember(82)]
        private double _Latitude;
        [ProtoMember(83)]
        private double _Longitude;
        [ProtoMember(84)]
        private bool _CallPlays;
        [ProtoMember(86)]
        private bool _AutoRecruit;
        [ProtoMember(89)]
        private BaseDepthChart _MasterDepthChart;
        [ProtoMember(91)]
        private int _StrategyOffense;
        [ProtoMember(92)]
        private int _StrategyDefense;
        /// <summary>
        /// These public tagged fields are serialized the same way as the private ones. Callers can
        /// change them directly without going through a property.
        /// </summary>
        [ProtoMember(93)]
        public GamePlan ActiveGamePlan = new GamePlan();
        [ProtoMember(94)]
        public List<GamePlan> GamePlans = new List<GamePlan>();
        [ProtoMember(99)]
        public int m_Fanbase;
        [ProtoMember(100)]
        public int m_FanApproval;
        [ProtoMember(101)]
        public int m_Bandwagon;
        [ProtoMember(102)]
        private TeamStaff _TeamStaff;
        [ProtoMember(103, DataFormat = DataFormat.Group)]
        private List<Coach> _CoachCandidates = new List<Coach>();
        [ProtoMember(105)]
        private CoachOffer _CoachOffer;
        [ProtoMember(106)]
        private Enums.StadiumType _stadiumType;
        [ProtoMember(107)]
        private String _weatherModel;
        [ProtoMember(108)]
        private int _lastRank;
        [ProtoMember(109)]
        private int _currentRank;
        [ProtoMember(110)]
        public TeamPackageSettings PackageSettings;
        [ProtoMember(111)]
        private byte[] _TeamLogoLargeBytes;
        private Bitmap _TeamLogoLarge;
        [ProtoMember(112)]
        private byte[] _TeamCustomFieldBytes;
        private Bitmap _TeamCustomField;
        [ProtoMember(113)]
        private bool _AutoScout;
        [ProtoMember(114)]
        private double _PrestigeMeter;
        /// <summary>
        /// This field has no tag, so protobuf-net does not save it, and each constructed Team
        /// starts at 0.
        /// </summary>
        public int CurrentPackageID = 0;
        #endregion
    }
}
