/*
 * Declares the enumerations that describe an offensive setup: scheme, run and pass focus and
 * preferences, position roles, training intensity and quarterback throwing zones. Most members
 * carry a System.ComponentModel Description attribute, whose text can be read through reflection
 * as a display label separate from the member name. Most of the enums reserve 0 for NotSet, so a
 * default-initialized field reads as unset rather than as a real choice.
 */
using System.ComponentModel;

namespace IXDATOR.Libraries
{
    /// <summary>
    /// Values 1 to 5 are base schemes and 6 to 10 are their hybrids in the same order, so a hybrid
    /// equals its base plus 5, e.g. Power 2 and PowerHybrid 7; SmashMouthHybrid at 11 has no base
    /// counterpart.
    /// </summary>
    public enum OffensiveScheme : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("West Coast")]
        WestCoast = 1,
        [Description("Power")]
        Power = 2,
        [Description("Spread")]
        Spread = 3,
        [Description("Pro Style")]
        ProStyle = 4,
        [Description("Vertical")]
        Vertical = 5,
        [Description("West Coast Hybrid")]
        WestCoastHybrid = 6,
        [Description("Power Hybrid")]
        PowerHybrid = 7,
        [Description("Spread Hybrid")]
        SpreadHybrid = 8,
        [Description("Pro Style Hybrid")]
        ProStyleHybrid = 9,
        [Description("Vertical Hybrid")]
        VerticalHybrid = 10,
        [Description("Smash Mouth Hybrid")]
        SmashMouthHybrid = 11,
    }
    public enum SchemeFocus : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Run")]
        Run = 1,
        [Description("Pass")]
        Pass = 2,
        [Description("Balanced")]
        Balanced = 3,
    }
    public enum RunPreference : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Inside")]
        Inside = 1,
        [Description("Outside")]
        Outside = 2,
        [Description("Power")]
        Power = 3,
        [Description("3 WR Set")]
        From3WRSets = 4,
        [Description("Draw")]
        Draws = 5,
        [Description("Balanced")]
        Balanced = 6,
    }
    public enum PassPreference : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Short")]
        Short = 1,
        [Description("Medium")]
        Medium = 2,
        [Description("Long")]
        Long = 3,
        [Description("Balanced")]
        Balanced = 4,
    }
    public enum PassTargetPref : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Balaced")]
        Balanced = 1,
        [Description("Outside")]
        Outside = 2,
        [Description("Tight Ends")]
        TightEnds = 3,
        [Description("Running Backs")]
        RunningBacks = 4,
        [Description("Over Middle")]
        OverMiddle = 5
    }
    /// <summary>
    /// NotSet and None share the label "None", so only the numeric value tells an unset preference
    /// apart from an explicit choice of none.
    /// </summary>
    public enum QBPref : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("None")]
        None = 1,
        [Description("Mobile")]
        Mobile = 2,
        [Description("Pocket")]
        Pocket = 3,
    }
    public enum WRPref : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Big")]
        Big = 1,
        [Description("Fast")]
        Fast = 2,
        [Description("Flexible")]
        Flexible = 3,
        [Description("Hands")]
        Hands = 4,
        [Description("Mixed")]
        Mixed = 5
    }
    public enum TERole : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Blocking")]
        Blocking = 1,
        [Description("Catching")]
        Catching = 2,
        [Description("Mixed")]
        Mixed = 3
    }
    public enum RBRole : int
    {
        [Description("None")]
        NotSet = 0,
        [Description("Running")]
        Running = 1,
        [Description("Blocking")]
        Blocking = 2,
        [Description("Catching")]
        Catching = 3,
        [Description("Mixed")]
        Mixed = 4
    }
    /// <summary>
    /// Has no Description labels; values rise with intensity from None at 1 to High at 4, so
    /// numeric comparison orders them.
    /// </summary>
    public enum TrainingEffect
    {
        NotSet = 0,
        None = 1,
        Low = 2,
        Normal = 3,
        High = 4,
    }
    /// <summary>
    /// Has no NotSet member, so 0 and the default value mean LongLeft. The nine zones form a
    /// three-by-three grid with depth rows Long, Medium and Short and columns Left, Middle and
    /// Right, where value = row * 3 + column; MediumRight is 1 * 3 + 2 = 5.
    /// </summary>
    public enum QBDistArea
    {
        LongLeft = 0,
        LongMiddle = 1,
        LongRight = 2,
        MediumLeft = 3,
        MediumMiddle = 4,
        MediumRight = 5,
        ShortLeft = 6,
        ShortMiddle = 7,
        ShortRight = 8,
    }
}
