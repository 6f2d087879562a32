using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;

namespace ZalvoDex
{
	public static class Drawer
	{
		public static string DivideText(Graphics g, string text, int maxWidth, Font font)
		{
			if(text == null || text == "")
				return "";
			
			//odstranime posledni mezeru pred radkovanim
			text = text.Replace("  " + Environment.NewLine, Environment.NewLine);
			text = text.Replace(" " + Environment.NewLine, Environment.NewLine);
			
			/// odrezeme jednotlive slova a radky a dame do listu
			List<string> words = new List<string>();
			
			while(true)
			{
				int spacePos = text.IndexOf(' ');
				int newlinePos = text.IndexOf(Environment.NewLine);
				
				// A newline before the next space is split off first, and the newline itself is
				// kept as its own word so the break survives.
				if(newlinePos < spacePos && newlinePos != -1)
				{
					words.Add(text.Substring(0, newlinePos).Trim());
					words.Add(Environment.NewLine);
					// Only the first character of the newline is removed, so with CRLF the LF
					// stays at the front of the rest and is trimmed off the next word.
					text = text.Remove(0, newlinePos + 1);
				}
				else
				{
					if(spacePos == -1)
					{
						words.Add(text.Substring(0, text.Length).Trim());
						break;
					}
					else
					{
						words.Add(text.Substring(0, spacePos).Trim());
						text = text.Remove(0, spacePos + 1);
					}
				}
			}
			
			//zpracujeme slova a radany v listu
			StringBuilder sb = new StringBuilder();
			
			for(int i=0; i<words.Count; i++)
			{
				// Width is measured on the current line with the candidate word appended; once it
				// exceeds maxWidth the word starts a new line with a bare '\n'.
				string line = sb.ToString();
				int width = (int)g.MeasureString(line.Substring(line.LastIndexOf('\n') + 1) + " " + words[i], font).Width;
				
				if(width > maxWidth)
				{
					// A single word wider than maxWidth still gets its own line and is not broken
					// further.
					sb.Append('\n' + words[i]);
				}
				else if(i != 0)
				{
					sb.Append(' ' + words[i]);
				}
				else
				{
					sb.Append(words[i]);
				}
			}
			
			return sb.ToString();
		}
		
		/// <summary>Funkce pro zjednoduseni, nemuzeme zde pouzit naformatovany
		/// text, protoze to nejde</summary>
		public static void DrawNote(Graphics g, int nx, int ny, int maxWidth, int maxHeight, TextJustifyX tjx, TextJustifyY tjy, string note, Font font, Brush brushFont)
		{
			Font drawFont = font;//pouzity font pri popisu
			
			//vypustime hodnoty z textovyho pole
			string actualNote = note;
			
			//prepocteme note - text z textovyho pole na spravny tvar pro vypisek
			do
			{
				note = Drawer.DivideText(g, actualNote, maxWidth, drawFont);
				// The font shrinks by 0.5 after each pass, so the measured size is always half a
				// point below the size used to wrap.
				// Each smaller font replaces the last one made here, which is disposed; the caller's
				// font is left alone.
				Font smaller = new Font(font.FontFamily, drawFont.Size - 0.5f, font.Style);
				if(drawFont != font)
					drawFont.Dispose();
				drawFont = smaller;
			}
			while((int)g.MeasureString(note, drawFont).Height > maxHeight && !(drawFont.Size <= 5f));//while dokola dokud se text nevejde na vysku do textoveho pole
			
			//nachysleme velikost naseho fontu
			SizeF size = g.MeasureString(note, drawFont);
			
			int x = 0;//posun v x podle zarovnani
			int y = 0;//posun v y podle zarovnani
			
			if(tjx == TextJustifyX.Left)
				x = nx;
			else if(tjx == TextJustifyX.Right)
				x = nx + maxWidth - (int)size.Width;
			else if(tjx == TextJustifyX.Center)
				x = nx + (maxWidth/2) - ((int)size.Width/2);
			
			if(tjy == TextJustifyY.Top)
				y = ny;
			else if(tjy == TextJustifyY.Bottom)
				y = ny + maxHeight - (int)size.Height;
			else if(tjy == TextJustifyY.Center)
				y = ny + (maxHeight/2) - ((int)size.Height/2);
			
			// Center and Right pass the middle or right edge, because StringFormat alignment
			// anchors the text at that point.
			if(tjx == TextJustifyX.Center)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				g.DrawString(note, drawFont, brushFont, x + (size.Width/2), y, sf);
				sf.Dispose();
			}
			else if(tjx == TextJustifyX.Left)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				g.DrawString(note, drawFont, brushFont, x, y, sf);
				sf.Dispose();
			}
			else if(tjx == TextJustifyX.Right)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Far;
				g.DrawString(note, drawFont, brushFont, x + size.Width, y, sf);
				sf.Dispose();
			}
			drawFont.Dispose();
		}
	}
}
