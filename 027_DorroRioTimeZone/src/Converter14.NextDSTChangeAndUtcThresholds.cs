/*
 * Finds the next daylight-saving change instant after a given moment by searching a fixed,
 * ascending table of UTC tick values. It also hands out a lazily built list of UTC thresholds.
 * GetNextDSTChange keeps no state: it turns the input into UTC ticks once and then walks nested
 * comparisons to a hard-coded answer. GetUtcThresholds shares `_utcThresholds` and `_lockUtcObj`
 * with the rest of the partial class. The first caller builds the list through
 * InitializeUtcThresholds under that lock, and every later call returns the stored reference.
 */
namespace DorroRio.TimeZone
{
	internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Explicit interface implementation, so it can only be called through an ITimeConverter
		/// reference. The result always has Kind Utc. Inside the table it is the first listed
		/// instant strictly greater than the UTC form of `current`. The table holds 180 instants: a
		/// first branch of nine ten-entry groups plus ten loose entries, then seven ten-entry
		/// groups, then a final run of ten. Reaching the deepest answer takes 19 comparisons, where
		/// one flat chain over the same instants would need up to 179.
		/// </summary>
		System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
		{
			// Both Local and Unspecified kinds go through LocalToUtc, so an Unspecified value is
			// read as local time. Without this step, local ticks would be compared with UTC
			// instants. Inputs near a change would then pick the wrong answer, off by the zone
			// offset.
			if (current.Kind != System.DateTimeKind.Utc)
				current = ((ITimeConverter)this).LocalToUtc(current);
			// The raw tick count is read once, and every later test is a plain long comparison.
			// The Kind no longer matters past this point because the value is already in UTC.
			long ticks = current.Ticks;

			// The table is searched as a two-level tree rather than a flat chain. Every test is a
			// strict less-than, so a moment that falls exactly on a change instant is not "before"
			// it and gets the following instant. For example, ticks = 605810076280000000 fails the
			// first group's bound and goes on to return 605973372280000000. The bounds and
			// returned values must stay in ascending order, or a later branch would be
			// unreachable. Each group's bound must also equal the last value that group returns,
			// so that any input reaching the group's final else returns its own bound.
			if (ticks < 630267300000000000L)
			{
				// First group of the first branch. Any moment earlier than the whole table,
				// including DateTime.MinValue with 0 ticks, fails none of the tests above. It
				// therefore ends at the first `if` below and gets 604418964280000000.
				if (ticks < 605810076280000000L)
				{
					// Inside a group the ten values are tested one after another, so the lowest
					// matching bound wins. Each value appears twice, once as the test and once as
					// the result. Editing one copy without the other would return an instant that
					// does not match the range that chose it.
					if (ticks < 604418964280000000L)
						return new System.DateTime(604418964280000000L, System.DateTimeKind.Utc);
					else if (ticks < 604551120280000000L)
						return new System.DateTime(604551120280000000L, System.DateTimeKind.Utc);
					else if (ticks < 604721436280000000L)
						return new System.DateTime(604721436280000000L, System.DateTimeKind.Utc);
					else if (ticks < 604854492280000000L)
						return new System.DateTime(604854492280000000L, System.DateTimeKind.Utc);
					else if (ticks < 605023836280000000L)
						return new System.DateTime(605023836280000000L, System.DateTimeKind.Utc);
					else if (ticks < 605181084280000000L)
						return new System.DateTime(605181084280000000L, System.DateTimeKind.Utc);
					else if (ticks < 605344380280000000L)
						return new System.DateTime(605344380280000000L, System.DateTimeKind.Utc);
					else if (ticks < 605495580280000000L)
						return new System.DateTime(605495580280000000L, System.DateTimeKind.Utc);
					else if (ticks < 605658876280000000L)
						return new System.DateTime(605658876280000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(605810076280000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 607393788280000000L)
				{
					// Worked trace: ticks = 606654204280000000 equals the fifth value of this
					// group. The strict test `< 606654204280000000` fails, so the call returns
					// 606764796280000000, the next entry.
					if (ticks < 605973372280000000L)
						return new System.DateTime(605973372280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606124572280000000L)
						return new System.DateTime(606124572280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606280956280000000L)
						return new System.DateTime(606280956280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606450300280000000L)
						return new System.DateTime(606450300280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606654204280000000L)
						return new System.DateTime(606654204280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606764796280000000L)
						return new System.DateTime(606764796280000000L, System.DateTimeKind.Utc);
					else if (ticks < 606915996280000000L)
						return new System.DateTime(606915996280000000L, System.DateTimeKind.Utc);
					else if (ticks < 607079292280000000L)
						return new System.DateTime(607079292280000000L, System.DateTimeKind.Utc);
					else if (ticks < 607289244280000000L)
						return new System.DateTime(607289244280000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(607393788280000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 608972316280000000L)
				{
					// Worked trace for a moment between entries: ticks = 608000000000000000 passes
					// the top test and fails the first two group bounds. It passes `<
					// 608972316280000000` and lands here. It fails the tests for 607586460…,
					// 607708284… and 607901820… and passes `< 608022780280000000`, so the result
					// is 608022780280000000.
					if (ticks < 607586460280000000L)
						return new System.DateTime(607586460280000000L, System.DateTimeKind.Utc);
					else if (ticks < 607708284280000000L)
						return new System.DateTime(607708284280000000L, System.DateTimeKind.Utc);
					else if (ticks < 607901820280000000L)
						return new System.DateTime(607901820280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608022780280000000L)
						return new System.DateTime(608022780280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608218044280000000L)
						return new System.DateTime(608218044280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608343324280000000L)
						return new System.DateTime(608343324280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608533404280000000L)
						return new System.DateTime(608533404280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608657820280000000L)
						return new System.DateTime(608657820280000000L, System.DateTimeKind.Utc);
					else if (ticks < 608848764280000000L)
						return new System.DateTime(608848764280000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(608972316280000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 610550844280000000L)
				{
					// Trace of a group's last case: ticks = 610500000000000000 passes this group's
					// bound. It fails all nine tests up to 610426428280000000, so it reaches the
					// final else and gets 610550844280000000, the same value used as the bound
					// above.
					if (ticks < 609164124280000000L)
						return new System.DateTime(609164124280000000L, System.DateTimeKind.Utc);
					else if (ticks < 609286812280000000L)
						return new System.DateTime(609286812280000000L, System.DateTimeKind.Utc);
					else if (ticks < 609486396280000000L)
						return new System.DateTime(609486396280000000L, System.DateTimeKind.Utc);
					else if (ticks < 609601308280000000L)
						return new System.DateTime(609601308280000000L, System.DateTimeKind.Utc);
					else if (ticks < 609795708280000000L)
						return new System.DateTime(609795708280000000L, System.DateTimeKind.Utc);
					else if (ticks < 609921852280000000L)
						return new System.DateTime(609921852280000000L, System.DateTimeKind.Utc);
					else if (ticks < 610111068280000000L)
						return new System.DateTime(610111068280000000L, System.DateTimeKind.Utc);
					else if (ticks < 610236348280000000L)
						return new System.DateTime(610236348280000000L, System.DateTimeKind.Utc);
					else if (ticks < 610426428280000000L)
						return new System.DateTime(610426428280000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(610550844280000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 612005748000000000L)
				{
					// In this group the values move from a tail of 280000000 to a tail of
					// 000000000. Each is still a literal tick count compared as is. Trace: ticks =
					// 611098512280000000 fails the fourth test exactly and returns
					// 611179836000000000.
					if (ticks < 610742652280000000L)
						return new System.DateTime(610742652280000000L, System.DateTimeKind.Utc);
					else if (ticks < 610865340280000000L)
						return new System.DateTime(610865340280000000L, System.DateTimeKind.Utc);
					else if (ticks < 611064060280000000L)
						return new System.DateTime(611064060280000000L, System.DateTimeKind.Utc);
					else if (ticks < 611098512280000000L)
						return new System.DateTime(611098512280000000L, System.DateTimeKind.Utc);
					else if (ticks < 611179836000000000L)
						return new System.DateTime(611179836000000000L, System.DateTimeKind.Utc);
					else if (ticks < 611373372000000000L)
						return new System.DateTime(611373372000000000L, System.DateTimeKind.Utc);
					else if (ticks < 611494332000000000L)
						return new System.DateTime(611494332000000000L, System.DateTimeKind.Utc);
					else if (ticks < 611688732000000000L)
						return new System.DateTime(611688732000000000L, System.DateTimeKind.Utc);
					else if (ticks < 611814876000000000L)
						return new System.DateTime(611814876000000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(612005748000000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 623959236000000000L)
				{
					// The seventh and eighth values of this group are far apart. Any tick count
					// from 613689732000000000 up to but not including 623644740000000000 returns
					// 623644740000000000, so a single answer covers that whole span.
					if (ticks < 612783396000000000L)
						return new System.DateTime(612783396000000000L, System.DateTimeKind.Utc);
					else if (ticks < 612910404000000000L)
						return new System.DateTime(612910404000000000L, System.DateTimeKind.Utc);
					else if (ticks < 613073700000000000L)
						return new System.DateTime(613073700000000000L, System.DateTimeKind.Utc);
					else if (ticks < 613230948000000000L)
						return new System.DateTime(613230948000000000L, System.DateTimeKind.Utc);
					else if (ticks < 613388196000000000L)
						return new System.DateTime(613388196000000000L, System.DateTimeKind.Utc);
					else if (ticks < 613545444000000000L)
						return new System.DateTime(613545444000000000L, System.DateTimeKind.Utc);
					else if (ticks < 613689732000000000L)
						return new System.DateTime(613689732000000000L, System.DateTimeKind.Utc);
					else if (ticks < 623644740000000000L)
						return new System.DateTime(623644740000000000L, System.DateTimeKind.Utc);
					else if (ticks < 623795940000000000L)
						return new System.DateTime(623795940000000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(623959236000000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 625531716000000000L)
				{
					// Trace: ticks = 624000000000000000 fails the sixth group bound,
					// 623959236000000000, and passes `< 625531716000000000`. Here it passes the
					// first test at once and returns 624116484000000000.
					if (ticks < 624116484000000000L)
						return new System.DateTime(624116484000000000L, System.DateTimeKind.Utc);
					else if (ticks < 624273732000000000L)
						return new System.DateTime(624273732000000000L, System.DateTimeKind.Utc);
					else if (ticks < 624430980000000000L)
						return new System.DateTime(624430980000000000L, System.DateTimeKind.Utc);
					else if (ticks < 624594276000000000L)
						return new System.DateTime(624594276000000000L, System.DateTimeKind.Utc);
					else if (ticks < 624745476000000000L)
						return new System.DateTime(624745476000000000L, System.DateTimeKind.Utc);
					else if (ticks < 624902724000000000L)
						return new System.DateTime(624902724000000000L, System.DateTimeKind.Utc);
					else if (ticks < 625059972000000000L)
						return new System.DateTime(625059972000000000L, System.DateTimeKind.Utc);
					else if (ticks < 625217220000000000L)
						return new System.DateTime(625217220000000000L, System.DateTimeKind.Utc);
					else if (ticks < 625374468000000000L)
						return new System.DateTime(625374468000000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(625531716000000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 627110244000000000L)
				{
					// Trace: ticks = 627000000000000000 fails the first seven group bounds and
					// passes `< 627110244000000000`. It then fails all nine tests in this group,
					// up to 626952996000000000, and returns the bound 627110244000000000.
					if (ticks < 625688964000000000L)
						return new System.DateTime(625688964000000000L, System.DateTimeKind.Utc);
					else if (ticks < 625846212000000000L)
						return new System.DateTime(625846212000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626009508000000000L)
						return new System.DateTime(626009508000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626166756000000000L)
						return new System.DateTime(626166756000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626324004000000000L)
						return new System.DateTime(626324004000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626481252000000000L)
						return new System.DateTime(626481252000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626638500000000000L)
						return new System.DateTime(626638500000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626795748000000000L)
						return new System.DateTime(626795748000000000L, System.DateTimeKind.Utc);
					else if (ticks < 626952996000000000L)
						return new System.DateTime(626952996000000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(627110244000000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 628688772000000000L)
				{
					// Last ten-entry group of the first branch. Inputs from 628688772000000000 up
					// to the first branch's bound fall past it into the ten loose comparisons that
					// follow. Those comparisons end with the top-level bound 630267300000000000 as
					// their else value, which keeps that bound equal to the last instant in the
					// branch.
					if (ticks < 627267492000000000L)
						return new System.DateTime(627267492000000000L, System.DateTimeKind.Utc);
					else if (ticks < 627424740000000000L)
						return new System.DateTime(627424740000000000L, System.DateTimeKind.Utc);
					else if (ticks < 627581988000000000L)
						return new System.DateTime(627581988000000000L, System.DateTimeKind.Utc);
					else if (ticks < 627739236000000000L)
						return new System.DateTime(627739236000000000L, System.DateTimeKind.Utc);
					else if (ticks < 627902532000000000L)
						return new System.DateTime(627902532000000000L, System.DateTimeKind.Utc);
					else if (ticks < 628059780000000000L)
						return new System.DateTime(628059780000000000L, System.DateTimeKind.Utc);
					else if (ticks < 628217028000000000L)
						return new System.DateTime(628217028000000000L, System.DateTimeKind.Utc);
					else if (ticks < 628374276000000000L)
						return new System.DateTime(628374276000000000L, System.DateTimeKind.Utc);
					else if (ticks < 628531524000000000L)
						return new System.DateTime(628531524000000000L, System.DateTimeKind.Utc);
					else
						return new System.DateTime(628688772000000000L, System.DateTimeKind.Utc);
				}
				else if (ticks < 628846020000000000L)
					return new System.DateTime(628846020000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629003268000000000L)
					return new System.DateTime(629003268000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629160516000000000L)
					return new System.DateTime(629160516000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629317764000000000L)
					return new System.DateTime(629317764000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629475012000000000L)
					return new System.DateTime(629475012000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629638308000000000L)
					return new System.DateTime(629638308000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629819748000000000L)
					return new System.DateTime(629819748000000000L, System.DateTimeKind.Utc);
				else if (ticks < 629952804000000000L)
					return new System.DateTime(629952804000000000L, System.DateTimeKind.Utc);
				else if (ticks < 630134244000000000L)
					return new System.DateTime(630134244000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(630267300000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 631845828000000000L)
			{
				// Reached only when ticks is at least 630267300000000000. For example, ticks
				// exactly 630267300000000000 fails the top-level test, then passes `<
				// 631845828000000000`, and the first test here returns 630448740000000000.
				if (ticks < 630448740000000000L)
					return new System.DateTime(630448740000000000L, System.DateTimeKind.Utc);
				else if (ticks < 630581796000000000L)
					return new System.DateTime(630581796000000000L, System.DateTimeKind.Utc);
				else if (ticks < 630769284000000000L)
					return new System.DateTime(630769284000000000L, System.DateTimeKind.Utc);
				else if (ticks < 630896292000000000L)
					return new System.DateTime(630896292000000000L, System.DateTimeKind.Utc);
				else if (ticks < 631083780000000000L)
					return new System.DateTime(631083780000000000L, System.DateTimeKind.Utc);
				else if (ticks < 631210788000000000L)
					return new System.DateTime(631210788000000000L, System.DateTimeKind.Utc);
				else if (ticks < 631398276000000000L)
					return new System.DateTime(631398276000000000L, System.DateTimeKind.Utc);
				else if (ticks < 631531332000000000L)
					return new System.DateTime(631531332000000000L, System.DateTimeKind.Utc);
				else if (ticks < 631712772000000000L)
					return new System.DateTime(631712772000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(631845828000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 633424356000000000L)
			{
				// Trace: ticks = 632000000000000000 fails the top bounds 630267300… and 631845828…
				// and passes `< 633424356000000000`. Here it passes `< 632027268000000000` at
				// once, so the answer is 632027268000000000.
				if (ticks < 632027268000000000L)
					return new System.DateTime(632027268000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632160324000000000L)
					return new System.DateTime(632160324000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632347812000000000L)
					return new System.DateTime(632347812000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632474820000000000L)
					return new System.DateTime(632474820000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632662308000000000L)
					return new System.DateTime(632662308000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632789316000000000L)
					return new System.DateTime(632789316000000000L, System.DateTimeKind.Utc);
				else if (ticks < 632976804000000000L)
					return new System.DateTime(632976804000000000L, System.DateTimeKind.Utc);
				else if (ticks < 633103812000000000L)
					return new System.DateTime(633103812000000000L, System.DateTimeKind.Utc);
				else if (ticks < 633291300000000000L)
					return new System.DateTime(633291300000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(633424356000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 635002884000000000L)
			{
				// The top-level bounds are tested in ascending order, and the first one that
				// passes picks the group. Moving a group above a lower-bounded one would send
				// inputs into a group whose values are all later than the correct answer.
				if (ticks < 633605796000000000L)
					return new System.DateTime(633605796000000000L, System.DateTimeKind.Utc);
				else if (ticks < 633738852000000000L)
					return new System.DateTime(633738852000000000L, System.DateTimeKind.Utc);
				else if (ticks < 633920292000000000L)
					return new System.DateTime(633920292000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634053348000000000L)
					return new System.DateTime(634053348000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634240836000000000L)
					return new System.DateTime(634240836000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634367844000000000L)
					return new System.DateTime(634367844000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634555332000000000L)
					return new System.DateTime(634555332000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634682340000000000L)
					return new System.DateTime(634682340000000000L, System.DateTimeKind.Utc);
				else if (ticks < 634869828000000000L)
					return new System.DateTime(634869828000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(635002884000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 636575364000000000L)
			{
				// Trace: ticks = 635500000000000000 fails the first three tests here, the third
				// being 635498820000000000. It passes `< 635631876000000000` and returns
				// 635631876000000000.
				if (ticks < 635184324000000000L)
					return new System.DateTime(635184324000000000L, System.DateTimeKind.Utc);
				else if (ticks < 635317380000000000L)
					return new System.DateTime(635317380000000000L, System.DateTimeKind.Utc);
				else if (ticks < 635498820000000000L)
					return new System.DateTime(635498820000000000L, System.DateTimeKind.Utc);
				else if (ticks < 635631876000000000L)
					return new System.DateTime(635631876000000000L, System.DateTimeKind.Utc);
				else if (ticks < 635813316000000000L)
					return new System.DateTime(635813316000000000L, System.DateTimeKind.Utc);
				else if (ticks < 635946372000000000L)
					return new System.DateTime(635946372000000000L, System.DateTimeKind.Utc);
				else if (ticks < 636133860000000000L)
					return new System.DateTime(636133860000000000L, System.DateTimeKind.Utc);
				else if (ticks < 636260868000000000L)
					return new System.DateTime(636260868000000000L, System.DateTimeKind.Utc);
				else if (ticks < 636448356000000000L)
					return new System.DateTime(636448356000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(636575364000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 638153892000000000L)
			{
				// Trace: ticks = 637524900000000000 equals the sixth value here. Because the test
				// is strict it fails `< 637524900000000000` and goes on to return
				// 637712388000000000.
				if (ticks < 636762852000000000L)
					return new System.DateTime(636762852000000000L, System.DateTimeKind.Utc);
				else if (ticks < 636895908000000000L)
					return new System.DateTime(636895908000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637077348000000000L)
					return new System.DateTime(637077348000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637210404000000000L)
					return new System.DateTime(637210404000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637391844000000000L)
					return new System.DateTime(637391844000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637524900000000000L)
					return new System.DateTime(637524900000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637712388000000000L)
					return new System.DateTime(637712388000000000L, System.DateTimeKind.Utc);
				else if (ticks < 637839396000000000L)
					return new System.DateTime(637839396000000000L, System.DateTimeKind.Utc);
				else if (ticks < 638026884000000000L)
					return new System.DateTime(638026884000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(638153892000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 639732420000000000L)
			{
				// Trace: ticks = 639700000000000000 passes this group's bound 639732420000000000.
				// It fails every test through 639605412000000000 and gets the bound itself from
				// the final else.
				if (ticks < 638341380000000000L)
					return new System.DateTime(638341380000000000L, System.DateTimeKind.Utc);
				else if (ticks < 638474436000000000L)
					return new System.DateTime(638474436000000000L, System.DateTimeKind.Utc);
				else if (ticks < 638655876000000000L)
					return new System.DateTime(638655876000000000L, System.DateTimeKind.Utc);
				else if (ticks < 638788932000000000L)
					return new System.DateTime(638788932000000000L, System.DateTimeKind.Utc);
				else if (ticks < 638970372000000000L)
					return new System.DateTime(638970372000000000L, System.DateTimeKind.Utc);
				else if (ticks < 639103428000000000L)
					return new System.DateTime(639103428000000000L, System.DateTimeKind.Utc);
				else if (ticks < 639284868000000000L)
					return new System.DateTime(639284868000000000L, System.DateTimeKind.Utc);
				else if (ticks < 639417924000000000L)
					return new System.DateTime(639417924000000000L, System.DateTimeKind.Utc);
				else if (ticks < 639605412000000000L)
					return new System.DateTime(639605412000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(639732420000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 641310948000000000L)
			{
				// Last ten-entry group. Inputs at or past its bound 641310948000000000 skip it and
				// are handled by the ten loose comparisons that close the method.
				if (ticks < 639919908000000000L)
					return new System.DateTime(639919908000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640046916000000000L)
					return new System.DateTime(640046916000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640234404000000000L)
					return new System.DateTime(640234404000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640367460000000000L)
					return new System.DateTime(640367460000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640548900000000000L)
					return new System.DateTime(640548900000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640681956000000000L)
					return new System.DateTime(640681956000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640863396000000000L)
					return new System.DateTime(640863396000000000L, System.DateTimeKind.Utc);
				else if (ticks < 640996452000000000L)
					return new System.DateTime(640996452000000000L, System.DateTimeKind.Utc);
				else if (ticks < 641183940000000000L)
					return new System.DateTime(641183940000000000L, System.DateTimeKind.Utc);
				else
					return new System.DateTime(641310948000000000L, System.DateTimeKind.Utc);
			}
			else if (ticks < 641498436000000000L)
				return new System.DateTime(641498436000000000L, System.DateTimeKind.Utc);
			else if (ticks < 641625444000000000L)
				return new System.DateTime(641625444000000000L, System.DateTimeKind.Utc);
			else if (ticks < 641812932000000000L)
				return new System.DateTime(641812932000000000L, System.DateTimeKind.Utc);
			else if (ticks < 641939940000000000L)
				return new System.DateTime(641939940000000000L, System.DateTimeKind.Utc);
			else if (ticks < 642127428000000000L)
				return new System.DateTime(642127428000000000L, System.DateTimeKind.Utc);
			else if (ticks < 642260484000000000L)
				return new System.DateTime(642260484000000000L, System.DateTimeKind.Utc);
			else if (ticks < 642441924000000000L)
				return new System.DateTime(642441924000000000L, System.DateTimeKind.Utc);
			else if (ticks < 642574980000000000L)
				return new System.DateTime(642574980000000000L, System.DateTimeKind.Utc);
			else if (ticks < 642756420000000000L)
				return new System.DateTime(642756420000000000L, System.DateTimeKind.Utc);
			else
				return new System.DateTime(642815100000000000L, System.DateTimeKind.Utc);
		}
		/// <summary>
		/// Uses double-checked creation. The unlocked null test lets every call after the first
		/// return without taking `_lockUtcObj`. The second test inside the lock means that, when
		/// several threads find null at once, only the first to enter calls InitializeUtcThresholds
		/// and the rest reuse its result. If InitializeUtcThresholds throws, the field stays null
		/// and the next call tries again. If it returns null, each call takes the lock and builds
		/// the list again.
		/// </summary>
		System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Fast path: once `_utcThresholds` is set, this test fails and no lock is taken. The
			// test inside the lock must stay, or two callers that both saw null here would each
			// build a list and overwrite one another.
			if (_utcThresholds == null)
				lock (_lockUtcObj)
					if (_utcThresholds == null)
						_utcThresholds = InitializeUtcThresholds();
			// Every caller gets the same stored instance, typed as IReadOnlyList, so changes made
			// through any other reference to that list would be seen by all callers.
			return _utcThresholds;
		}
	}
}
