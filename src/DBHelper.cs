/*
 * Static helpers over a `db` object: they make random alphanumeric IDs, build zero-padded
 * ring-number and date strings, and search the pigeons, pairs and flights dictionaries by value.
 * The searches walk the whole dictionary in its enumeration order. The single-result lookups
 * return the first match or null, and the list lookups collect every match. The only shared state
 * is the static Random used by GetID.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace ZalvoDex
{
	public static class dbHelper
	{
		#region members
		/// <summary>
		/// Seeded from the tick count cast to int. It is shared by every GetID call.
		/// </summary>
		static Random random = new Random((int)DateTime.Now.Ticks);
		const string charset = "qwertyuiopasdfghjklzxcvbnm1234567890QWERTYUIOPASDFGHJKLZXCVBNM";
		#endregion

		public static string GetID()
		{
			return GetID(8);
		}
		
		/// <summary>
		/// Each of the idlen characters is picked independently from the 62-character charset. An
		/// idlen of 0 gives an empty string.
		/// </summary>
		public static string GetID(int idlen)
		{
			StringBuilder id = new StringBuilder(idlen);
			
			for(int i=0; i<idlen; i++)
				id.Append(charset[random.Next(charset.Length)]);
			
			return id.ToString();
		}
		
		/// <summary>
		/// The year becomes two zero-padded digits, so 2007 gives "07" and 1998 gives "98". An
		/// empty branch drops that segment, so ("CZ", "", 2007, "123") gives "CZ-07-123".
		/// </summary>
		public static string GetRingNumber(string nat, string branch, int year, string number)
		{
			int y = (year % 100);
			string strYear;
			
			if( y < 10 )
				strYear = '0' + y.ToString();
			else
				strYear = y.ToString();
			
			if(branch != "")
				return nat + '-' + branch + '-' + strYear + '-' + number;
			
			return nat + '-' + strYear + '-' + number;
		}
		
		public static Pigeon GetPigeonByRingName(db d, string ringName)
		{
			// An empty name returns null before the scan, so pigeons with empty ring numbers are
			// never matched.
			if(ringName == "")
				return null;
			
			foreach(KeyValuePair<string, Pigeon> kvp in d.pigeons)
			{
				if(ringName == kvp.Value.ringNumber)
					return kvp.Value;
			}
			
			return null;
		}
		
		/// <summary>
		/// Same search as above, but the pigeon whose id equals exceptID is skipped even when its
		/// ring number matches.
		/// </summary>
		public static Pigeon GetPigeonByRingName(db d, string ringName, string exceptID)
		{
			if(ringName == "")
				return null;
			
			foreach(KeyValuePair<string, Pigeon> kvp in d.pigeons)
			{
				if(ringName == kvp.Value.ringNumber && exceptID != kvp.Value.id)
					return kvp.Value;
			}
			
			return null;
		}
		
		/// <summary>
		/// Both ids must match in their roles, so a pair stored with male and female swapped is not
		/// found.
		/// </summary>
		public static Pair GetPairByPigeonsID(db d, string male, string female)
		{
			foreach(KeyValuePair<string, Pair> kvp in d.pairs)
			{
				if(kvp.Value.male == male && kvp.Value.female == female)
					return kvp.Value;
			}
			
			return null;
		}
		
		public static List<Pair> GetPairsByPigeonsID(db d, string male, string female)
		{
			List<Pair> result = new List<Pair>();
			foreach(KeyValuePair<string, Pair> kvp in d.pairs)
			{
				if(kvp.Value.male == male && kvp.Value.female == female)
					result.Add(kvp.Value);
			}

			return result;
		}
		
		public static List<Flight> GetFlightsWithPigeon(db d, Pigeon p)
		{
			List<Flight> result = new List<Flight>();
			
			foreach(KeyValuePair<string, Flight> flightKvp in d.flights)
			{
				if(flightKvp.Value.ContainsPigeon(p.id))
					result.Add(flightKvp.Value);
			}
			
			return result;
		}

		/// <summary>
		/// Vrátí daný počet letů v textové podobě
		/// </summary>
		public static string GetFlightsCountWithPigeon(db d, Pigeon p, int year)
		{
			int a = 0, b = 0, c = 0, m = 0;
			foreach(var flightKvp in d.flights)
			{
				if(flightKvp.Value.ContainsPigeon(p.id) && flightKvp.Value.year == year)
				{
					if(flightKvp.Value.catA) a++;
					if(flightKvp.Value.catB) b++;
					if(flightKvp.Value.catC) c++;
					if(flightKvp.Value.catM) m++;
				}
			}

			var sb = new StringBuilder();
			if(a != 0) sb.Append("A=" + a + ", ");
			if(b != 0) sb.Append("B=" + b + ", ");
			if(c != 0) sb.Append("C=" + c + ", ");
			if(m != 0) sb.Append("M=" + m + ", ");

			// Strips the trailing ", ", so a=2, m=1 gives "A=2, M=1". With no counts the result is
			// "". One flight can add to several categories.
			return (sb.Length > 3) ? sb.ToString().Substring(0, sb.Length - 2) : sb.ToString();
		}
		
		public static int GetPigeonsCount(db d, Sex sex)
		{
			int count = 0;
			foreach(KeyValuePair<string, Pigeon> kvp in d.pigeons)
			{
				// Only visible, non-archived pigeons of the given sex are counted.
				if(kvp.Value.GetSex() == sex && kvp.Value.visible && !kvp.Value.archived)
					count++;
			}
			
			return count;
		}
		
		public static int GetPigeonsCount(db d, bool countArchived)
		{
			int count = 0;
			
			foreach(KeyValuePair<string, Pigeon> kvp in d.pigeons)
			{
				// True counts every pigeon. False counts the non-archived ones whether or not they
				// are visible.
				if(countArchived)
					count++;
                else if(!kvp.Value.archived)
                	count++;
            }
			
			return count;
		}
		
		public static string GetShortDate(DateTime dt)
		{
			string day, month;
			
			if(dt.Day < 10)
				day = "0" + dt.Day.ToString();
			else
				day = dt.Day.ToString();
			
			if(dt.Month < 10)
				month = "0" + dt.Month.ToString();
			else
				month = dt.Month.ToString();
			
			return day + "-" + month + "-" + dt.Year.ToString();
		}
		
		/// <summary>
		/// Only day and month are padded, so (5, 3, 2010) gives "05-03-2010".
		/// </summary>
		public static string GetShortDate(int day, int month, int year)
		{
			string d, m;
			
			if(day < 10)
				d = "0" + day.ToString();
			else
				d = day.ToString();
			
			if(month < 10)
				m = "0" + month.ToString();
			else
				m = month.ToString();
			
			return d + "-" + m + "-" + year.ToString();
		}
		
		public static string GetYesNoString(bool value)
		{
			if(value)
				return Langs.Inst.GetString("yesBig");
			
			return Langs.Inst.GetString("noBig");
		}
		
		/// <summary>
		/// Returns the first pair whose pigeons list holds p's id. A null p gives null.
		/// </summary>
		public static Pair GetPairWithChild(db d, Pigeon p)
		{
			if(p == null)
				return null;

            foreach(KeyValuePair<string, Pair> kvp in d.pairs)
            {
                foreach(string id in kvp.Value.pigeons)
                {
                    if(id == p.id)
                        return kvp.Value;
                }
            }
			
			return null;
		}
	}
}
