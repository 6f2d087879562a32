using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Net;

namespace ZalvoDex
{
    public class AdRotator
    {
        public string xmlURL = "http://www.ads.example/list.xml";
        public string folderURL = "http://www.ads.example/";
        public int interval = 5000;

        private static AdRotator inst = null;

        public PictureBox pb;

        Thread thread;

        public static AdRotator Inst
        {
            get
            {
                if (inst == null)
                    inst = new AdRotator();
                return inst;
            }
        }
        /// <summary>
        /// The constructor starts the rotation thread at once. It is a background thread, so it
        /// will not keep the program alive.
        /// </summary>
        public AdRotator()
        {
            thread = new Thread(ShowImages);
            thread.IsBackground = true;
            thread.Start();
        }

        public void ShowImages()
        {
            db.CheckPath(db.Inst.curDir + @"data\temp\");
            string tempFile = db.Inst.curDir + @"data\temp\" + System.IO.Path.GetRandomFileName();
            WebClient wc = new WebClient();
            try
            {
                wc.DownloadFile(xmlURL, tempFile);
            }
            catch (Exception)
            {
                wc.Dispose();
                return;
            }
            XElement doc = null;
            try
            {
               // The temp file is deleted whether or not the XML parses. A list that does not
               // parse leaves doc null, so no advert is shown.
               doc = XElement.Load(tempFile); 
            }
            catch (Exception)
            { }
            finally
            {
                File.Delete(tempFile);
            }
            if (doc == null)
            {
                wc.Dispose();
                return;
            }
            IEnumerable<XElement> adverts = doc.Descendants("advert");
            List<Advert> _adverts = new List<Advert>();
            Advert advert;
            foreach (XElement item in adverts)
            {
                advert = new Advert();
                try
                {
                    // A missing "open" or "link" element, a failed download or a bad image skips
                    // only that advert.
                    advert.open = item.Element("open").Value;
                    Uri url;
                    string imageName;
                    advert.imageLink = item.Element("link").Value;

                    url = new Uri(folderURL + advert.imageLink);
                    imageName = db.Inst.curDir + @"data\temp\" + advert.imageLink;

                    if (!IsInFolder(imageName, db.Inst.curDir + @"data\temp\"))
                        continue;
                    wc.DownloadFile(url,imageName);
                    advert.image = frmPhoto.LoadImage(imageName);
                    _adverts.Add(advert);
                }
                catch (Exception)
                { }

            }
            wc.Dispose();
            int idx = 0;
            // This loop never ends while any advert loaded. With zero adverts the thread simply
            // exits.
            while (_adverts.Count > 0)
            {
                // The picture box is set on its own thread, through BeginInvoke, and only while it
                // has a window: before its form shows or after it closes the turn is skipped. The
                // box must be assigned before the first image loads, or this line throws.
                Advert shown = _adverts[idx];
                if (pb.IsHandleCreated)
                    pb.BeginInvoke((MethodInvoker)delegate { pb.Image = shown.image; pb.Tag = shown.open; });
                Thread.Sleep(interval);
                idx++;
                if (idx >= _adverts.Count)
                    idx = 0;
            }
        }

        /// <summary>
        /// Guards against advert names that point outside the temp folder, such as "..\x.png". The
        /// length check rejects the folder itself. The added separator stops a sibling folder like
        /// "tempX" from matching "temp".
        /// </summary>
        private static bool IsInFolder(string path, string folder)
        {
            string fullPath = Path.GetFullPath(path);
            string baseDir = Path.GetFullPath(folder);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            return fullPath.Length > baseDir.Length
                && fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private struct Advert
        {
            public Image image;
            public string imageLink;
            public string open;
        }
    }
}
