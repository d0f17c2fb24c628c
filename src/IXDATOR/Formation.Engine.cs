/*
 * Builds a formation's player slots and play calls from its name, on first use. Any read of
 * Positions, Spots or Plays runs Layout, which fills the three lists once and caches them. Slots
 * adds positions and spots in step, giving an offense its five-man line as well. Offense or
 * Defense then creates plays whose Assignments hold one entry per slot, index for index. Name and
 * Defensive must be set before the first read, because later changes are not picked up.
 */
using System.Collections.Generic;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// A formation's slots (position and spot: X across the field, Y from the line of scrimmage,
	/// 3 units a yard) and its plays, laid out from its name. On offense slot 0 is the passer
	/// and slot 1 the back.
	/// </summary>
	public partial class Formation
	{
		private List<Position> positions;
		private List<Vector2F> spots;
		private List<Play> plays;

		public List<Position> Positions { get { Layout(); return positions; } }
		public List<Vector2F> Spots { get { Layout(); return spots; } }
		public List<Play> Plays { get { Layout(); return plays; } }

		private void Layout()
		{
			// plays doubles as the built flag; it is assigned before the switch, so a name that
			// matches no case still yields empty lists and is never laid out again.
			if (plays != null)
			{
				return;
			}
			positions = new List<Position>();
			spots = new List<Vector2F>();
			plays = new List<Play>();
			switch (Name)
			{
				// Offensive sets list six skill slots with the QB first, so Slots appends the
				// line; y -15 puts the back 5 yards deep at 3 units a yard.
				case "I-Form":
					Slots(Position.QB, 90, -3, Position.RB, 90, -15, Position.FB, 90, -9, Position.WR, 20, -2, Position.WR, 160, -2, Position.TE, 114, -2);
					Offense(false);
					break;
				case "Singleback":
					Slots(Position.QB, 90, -3, Position.RB, 90, -15, Position.WR, 20, -2, Position.WR, 160, -2, Position.WR, 140, -3, Position.TE, 114, -2);
					Offense(false);
					break;
				case "Shotgun":
					Slots(Position.QB, 90, -15, Position.RB, 78, -15, Position.WR, 20, -2, Position.WR, 160, -2, Position.WR, 40, -3, Position.WR, 140, -3);
					Offense(true);
					break;
				case "Pro Set":
					Slots(Position.QB, 90, -3, Position.RB, 80, -12, Position.FB, 100, -12, Position.WR, 20, -2, Position.WR, 160, -2, Position.TE, 114, -2);
					Offense(false);
					break;
				case "Goal Line":
					// Goal Line is the only name shared by both units, so Defensive picks the
					// layout.
					if (Defensive)
					{
						Slots(Position.DE, 66, 3, Position.DT, 84, 3, Position.DT, 96, 3, Position.DE, 114, 3, Position.LB, 60, 9, Position.LB, 80, 9, Position.LB, 100, 9, Position.LB, 120, 9, Position.CB, 30, 12, Position.CB, 150, 12, Position.SS, 90, 20);
						Defense();
					}
					else
					{
						Slots(Position.QB, 90, -3, Position.RB, 90, -15, Position.FB, 90, -9, Position.TE, 66, -2, Position.TE, 114, -2, Position.WR, 20, -2);
						Offense(false);
					}
					break;
				case "4-3":
					Slots(Position.DE, 66, 3, Position.DT, 84, 3, Position.DT, 96, 3, Position.DE, 114, 3, Position.LB, 70, 18, Position.LB, 90, 18, Position.LB, 110, 18, Position.CB, 20, 18, Position.CB, 160, 18, Position.FS, 75, 40, Position.SS, 105, 36);
					Defense();
					break;
				case "3-4":
					Slots(Position.DE, 72, 3, Position.DT, 90, 3, Position.DE, 108, 3, Position.LB, 60, 15, Position.LB, 80, 18, Position.LB, 100, 18, Position.LB, 120, 15, Position.CB, 20, 18, Position.CB, 160, 18, Position.FS, 75, 40, Position.SS, 105, 36);
					Defense();
					break;
				case "Nickel":
					Slots(Position.DE, 66, 3, Position.DT, 84, 3, Position.DT, 96, 3, Position.DE, 114, 3, Position.LB, 80, 18, Position.LB, 100, 18, Position.CB, 20, 18, Position.CB, 160, 18, Position.CB, 140, 15, Position.FS, 75, 40, Position.SS, 105, 36);
					Defense();
					break;
				case "Dime":
					Slots(Position.DE, 66, 3, Position.DT, 84, 3, Position.DT, 96, 3, Position.DE, 114, 3, Position.LB, 90, 18, Position.CB, 20, 18, Position.CB, 160, 18, Position.CB, 140, 15, Position.CB, 40, 15, Position.FS, 75, 40, Position.SS, 105, 36);
					Defense();
					break;
				// Kickoff and Punt have no slots, only one play whose type comes from the string
				// table.
				case "Kickoff":
					plays.Add(new Play { Type = StringTable.esa(940257731), Name = Name, Formation = this });
					break;
				case "Punt":
					plays.Add(new Play { Type = StringTable.esa(940257704), Name = Name, Formation = this });
					break;
				// Both return units share one layout: eleven slots with a deep returner at y 120,
				// 40 yards back. The play gets no type.
				case "Kick Return":
				case "Punt Return":
					Slots(Position.DE, 66, 3, Position.DT, 84, 3, Position.DT, 96, 3, Position.DE, 114, 3, Position.LB, 70, 15, Position.LB, 110, 15, Position.CB, 20, 12, Position.CB, 160, 12, Position.SS, 75, 40, Position.FS, 105, 40, Position.CB, 90, 120);
					plays.Add(new Play { Name = Name, Formation = this });
					break;
			}
		}

		/// <summary>True for a formation of the defensive unit (set by AddFormations).</summary>
		public bool Defensive { get; set; }

		/// <summary>Adds the skill slots given as (position, x, y) triples; offenses add the line.</summary>
		private void Slots(params object[] slots)
		{
			// Arguments come in triples (position, x, y), unboxed as Position and int; any other
			// argument type, or a count that is not a multiple of three, throws.
			for (int i = 0; i < slots.Length; i += 3)
			{
				positions.Add((Position)slots[i]);
				spots.Add(new Vector2F((int)slots[i + 1], (int)slots[i + 2]));
			}
			// A QB in the first slot marks an offense. The line runs T G C G T at x 72, 81, 90,
			// 99, 108, so the center sits at 90, midway between the wide receivers at 20 and 160.
			if (positions[0] == Position.QB)
			{
				Position[] line = { Position.T, Position.G, Position.C, Position.G, Position.T };
				for (int i = 0; i < line.Length; i++)
				{
					positions.Add(line[i]);
					spots.Add(new Vector2F(72 + 9 * i, -2));
				}
			}
		}

		/// <summary>An inside and an outside run, a short and a deep pass, and from the shotgun an option.</summary>
		private void Offense(bool option)
		{
			// run and pass are play-type strings from the string table; OffensivePlay compares its
			// type against the same pass entry.
			string run = StringTable.esa(940307131);
			string pass = StringTable.esa(940307084);
			// Carrier slot 1 is the back. Hole x 90 is the center's spot, and 110 lies just
			// outside the right tackle at 108.
			plays.Add(OffensivePlay(run, "Inside Run", 1, 90f, 0));
			plays.Add(OffensivePlay(run, "Outside Run", 1, 110f, 0));
			plays.Add(OffensivePlay(pass, "Short Pass", 1, 90f, 24));
			plays.Add(OffensivePlay(pass, "Deep Pass", 1, 90f, 54));
			if (option)
			{
				// The option keeps the ball with slot 0, the passer, and aims at x 72, the left
				// tackle's spot.
				plays.Add(OffensivePlay(run, StringTable.esa(940252143), 0, 72f, 0));
			}
		}

		private Play OffensivePlay(string type, string name, int carrierSlot, float holeX, int routeDepth)
		{
			Play play = new Play { Type = type, Name = name, Formation = this, CarrierSlot = carrierSlot, HoleX = holeX, RouteDepth = routeDepth };
			for (int i = 0; i < positions.Count; i++)
			{
				// Slot 0 never counts as a receiver, and neither does any lineman.
				bool receiver = i > 0 && (positions[i] == Position.RB || positions[i] == Position.FB || positions[i] == Position.WR || positions[i] == Position.TE);
				// Only on pass plays do receivers get the string-table route assignment; every
				// other slot gets an empty string, which keeps one entry per slot.
				play.Assignments.Add(type == StringTable.esa(940307084) && receiver ? StringTable.esa(940231515) : string.Empty);
			}
			return play;
		}

		/// <summary>A zone, a man and a blitz call, each slot's assignment set by its position.</summary>
		private void Defense()
		{
			// Arguments are string-table ids for the linebacker, corner and safety assignments.
			// Zone and Man share the linebacker id, and Blitz gives its corners the id that Man
			// gives its safeties.
			plays.Add(DefensivePlay("Zone", false, 940231983, 940231828, 940231822));
			plays.Add(DefensivePlay("Man", false, 940231983, 940232007, 940231811));
			plays.Add(DefensivePlay("Blitz", true, 940231865, 940231811, 940231822));
		}

		private Play DefensivePlay(string name, bool blitz, int linebacker, int corner, int safety)
		{
			Play play = new Play { Name = name, Formation = this, IsBlitz = blitz };
			foreach (Position position in positions)
			{
				// Linemen, and any position not named here, fall through to one common id.
				int id = position == Position.LB ? linebacker : position == Position.CB ? corner : (position == Position.FS || position == Position.SS) ? safety : 940232041;
				play.Assignments.Add(StringTable.esa(id));
			}
			return play;
		}
	}
}
