/*
 * Builds a printable HTML page from either a ListView's rows or a MonthCalendar's bolded dates
 * with their notes, and returns the page's path for the caller to open. Both methods first make
 * sure the data\temp folder exists under db.Inst.curDir. They copy all of data\head.cfg to the top
 * of the page and add h2 and h4 headings only when those are non-blank. They then write a bordered
 * table with ids qtb, qtr, qth and qtd, followed by the shared footer. Each call overwrites the
 * same data\temp\list.html file.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZalvoDex {
	public static class HtmlGenerator {
		/// <summary>
		/// Read once, when the class is first used, so every later page reuses the same footer
		/// text.
		/// </summary>
		private static string footer = Langs.Inst.GetString( "footerPrint" );

		public static string GenerateHtmlByListView(ListView list, string h2, string h4)
		{
			db.CheckPath( db.Inst.curDir + @"data\temp\" );
			StreamReader header = new StreamReader( db.Inst.curDir + @"data\head.cfg" );
			StreamWriter sw = new StreamWriter( db.Inst.curDir + @"data\temp\list.html" );
			// Closed in finally, so a page that fails half-way leaves no file open.
			try
			{
				sw.WriteLine( header.ReadToEnd() );
				header.Close();

				// dodajemy "center" żeby tabela była wyśrodkowana
				sw.WriteLine( "<body><center>" );
				// Headings and cells are HTML-encoded, so markup in them prints as text.
				if( h2.Trim() != "" )
				{
					sw.WriteLine( "<h2>" + WebUtility.HtmlEncode( h2 ) + "</h2>" );
				}
				if( h4.Trim() != "" )
				{
					sw.WriteLine( "<h4>" + WebUtility.HtmlEncode( h4 ) + "</h4>" );
				}
				sw.WriteLine("<table id='qtb' border='1' bordercolor='black' cellspacing='0' cellpadding='0'>");
				sw.WriteLine( "<tr id='qtr'>" );
				// One header cell per column, in column order, using each column caption exactly
				// as it appears in the control.
				for( int i = 0; i < list.Columns.Count; i++ )
				{
					sw.WriteLine( "<th id='qth'>" + list.Columns[i].Text + "</th>" );
				}
				sw.WriteLine( "</tr>" );
				for( int i = 0; i < list.Items.Count; i++ )
				{
					sw.WriteLine( "<tr>" );
					for( int j = 0; j < list.Columns.Count; j++ )
					{
						// Every item needs at least as many subitems as the list has columns, or
						// this indexer throws.
						string str = list.Items[i].SubItems[j].Text;
						// Blank or whitespace-only cells are printed as "-", so no table cell is
						// left empty.
						if (str.Trim() == "") { 
							str = "-"; 
						}
						sw.WriteLine( "<td id='qtd'>" + WebUtility.HtmlEncode( str ) + "</td>" );
					}
					sw.WriteLine( "</tr>" );
				}
				sw.WriteLine("</table>");

				sw.WriteLine( footer );
				sw.WriteLine("</center></body>");
			}
			finally
			{
				header.Close();
				sw.Close();
			}
			return db.Inst.curDir + @"data\temp\list.html";
		}

		public static string GenerateHtmlByCalendar(MonthCalendar list, string h2, string h4)
		{
			db.CheckPath(db.Inst.curDir + @"data\temp\");
			StreamReader header = new StreamReader(db.Inst.curDir + @"data\head.cfg");
			StreamWriter sw = new StreamWriter(db.Inst.curDir + @"data\temp\list.html");
			sw.WriteLine(header.ReadToEnd());
			header.Close();

			// dodajemy "center" żeby tabela była wyśrodkowana
			sw.WriteLine( "<body><center>" );

			// Headings and notes are HTML-encoded, so markup in them prints as text.
			if (h2.Trim() != "")
			{
				sw.WriteLine("<h2>" + WebUtility.HtmlEncode(h2) + "</h2>");
			}
			if (h4.Trim() != "")
			{
				sw.WriteLine("<h4>" + WebUtility.HtmlEncode(h4) + "</h4>");
			}
			sw.WriteLine("<table id='qtb' border='1' bordercolor='black' cellspacing='0' cellpadding='0'>");
			sw.WriteLine("<tr id='qtr'>");
			sw.WriteLine("<th id='qth'>" + Langs.Inst.GetString("ordinal") + "</th>");
			sw.WriteLine("<th id='qth'>" + Langs.Inst.GetString("date") + "</th>");
			sw.WriteLine("<th id='qth'>" + Langs.Inst.GetString("note") + "</th>");
			sw.WriteLine("</tr>");

			// Counts only the rows actually written. If three dates are bolded and the middle one
			// has no note in timeTable, the rows are numbered 1 and 2.
			int li = 1;
			string date;
			foreach (DateTime dt in list.BoldedDates)
			{
				// This short-date string is the lookup key into timeTable, so it must use the same
				// format as the keys stored there. Rows follow the order of the BoldedDates array.
				date = dbHelper.GetShortDate(dt);
				if (db.Inst.timeTable.ContainsKey(date))
				{
					sw.WriteLine("<tr>");
					sw.WriteLine("<td id='qtd'>" + li.ToString() + "</td>");
					li++;
					sw.WriteLine("<td id='qtd'>" + date + "</td>");
					sw.WriteLine("<td id='qtd'>" + WebUtility.HtmlEncode(db.Inst.timeTable[date]) + "</td>");
					sw.WriteLine("</tr>");
				}
			}

			sw.WriteLine("</table>");

			sw.WriteLine( footer );
			sw.WriteLine("</center></body>");

			sw.Close();
			return db.Inst.curDir + @"data\temp\list.html";
		}
	}
}
