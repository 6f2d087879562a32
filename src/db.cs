/*
 * Keeps the program's records in memory and stores them under data\db in the program folder.
 * Pigeons, pairs, breeders, achievements and flights are kept in XML files, and dated notes are
 * kept as .ttn text files. Code shares one instance through the lazily created Inst, and building
 * an instance loads every collection through LoadAll. The add, edit, delete and archive methods
 * change the dictionaries. While autoSaveAndSort is true, they also rewrite the whole matching
 * file at once. Deleting a pigeon and archiving a year also change other collections. CreateBackup
 * copies the whole data folder tree to another location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Globalization;

namespace ZalvoDex
{
    //Databaze, obsahuje seznamy, nastaveni, vse, co si pamatuje
    public class db
    {
        /// <summary>
        /// Program folder taken from AppDomain.CurrentDomain.BaseDirectory. Every path below is
        /// built by plain string concatenation, so the paths assume curDir ends with a separator.
        /// </summary>
        public string curDir;
        /// <summary>
        /// Holds the shared instance; Inst fills it on the first read.
        /// </summary>
        private static db inst;

        /// <summary>
        /// photosPath is relative to curDir. Stored photo paths keep that relative form, and
        /// AddPhoto and DeletePigeon put curDir in front of them again.
        /// </summary>
        private string yearsFile, pigeonsFile, flightsFile, pairsFile,
            timeTablePath, breedersFile, photosPath, achieveFile;

        /// <summary>
        /// Keyed by Pigeon.id, which is read from the id element and written back under the same
        /// name.
        /// </summary>
        public Dictionary<string, Pigeon> pigeons;

        public List<int> years;
        public Dictionary<string, Breeder> breeders;
        /// <summary>
        /// Maps a note file name without its .ttn extension to the full text of that file.
        /// </summary>
        public Dictionary<string, string> timeTable;
        public Dictionary<string, Pair> pairs;
        public Dictionary<string, Achievement> achieve;
        public Dictionary<string, Flight> flights;
        /// <summary>
        /// When true, each method that changes a collection also writes that collection's file
        /// right away. When false, the caller must call the matching Save method.
        /// </summary>
        public bool autoSaveAndSort;
        
        /// <summary>
        /// Created on first access, so the first read of Inst also reads every data file through
        /// the constructor.
        /// </summary>
        public static db Inst
        {
            get
            {
                if (inst == null)
                    inst = new db();

                return inst;
            }
        }

        /// <summary>
        /// Sets the paths and empty collections before LoadAll runs, because the loaders add into
        /// these collections and read these paths.
        /// </summary>
        public db()
        {
            curDir = AppDomain.CurrentDomain.BaseDirectory;
            yearsFile = curDir + @"data\db\years.xml";
            pigeonsFile = curDir + @"data\db\pigeons.xml";
            flightsFile = curDir + @"data\db\flights.xml";
            pairsFile = curDir + @"data\db\pairs.xml";
            breedersFile = curDir + @"data\db\breeders.xml";
            photosPath = @"data\db\photos\";
            achieveFile = curDir + @"data\db\achieve.xml";
            timeTablePath = curDir + @"data\db\notes\";

            pigeons = new Dictionary<string, Pigeon>();
            years = new List<int>();
            timeTable = new Dictionary<string, string>();
            pairs = new Dictionary<string, Pair>();
            breeders = new Dictionary<string, Breeder>();
            achieve = new Dictionary<string, Achievement>();
            flights = new Dictionary<string, Flight>();
            autoSaveAndSort = true;

            LoadAll();
        }

        /// <summary>
        /// Path.GetDirectoryName drops everything after the last separator. For a file path this
        /// creates the parent folder. For a folder path that ends in a backslash, such as
        /// timeTablePath, it creates that folder itself.
        /// </summary>
        public static void CheckPath(string fileName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));//vytvori cestu, pokud neexistuje
        }

        #region nacitaci

        //tyhle funkce jsou sice dlouhe, ale v ramci techto funkci se nic dalsiho nepocita ani neprovadi
        private void SetIfNotNull(XElement x, ref string s)
        {
            // A missing element yields "" rather than null. Present text is trimmed and then
            // passed through Filtering.CheckNewLinesChars.
            if (x != null)
                s = Filtering.CheckNewLinesChars(x.Value.Trim()); //aby nebyly fakt zasrany
            else
                s = "";
        }

        /// <summary>
        /// A missing element counts as true. Convert.ToBoolean accepts "true" or "false" in any
        /// case, which is how XElement writes bools, and throws FormatException on any other text.
        /// </summary>
        private void SetIfNotNull(XElement x, ref bool s)
        {
            if (x != null)
                s = Convert.ToBoolean(x.Value);
            else
                s = true;
        }

        /// <summary>
        /// A missing element gives 0. Text that is not a whole number, such as "12.5", makes
        /// Convert.ToInt32 throw FormatException and stops the load.
        /// </summary>
        private void SetIfNotNull(XElement x, ref int s)
        {
            if (x != null)
                s = Convert.ToInt32(x.Value.Trim());
            else
                s = 0;
        }

        private void SetIfNotNull(XElement x, ref double s)
        {
            // Read with the decimal comma whatever the system's culture, so "245.5" never parses
            // as 2455 where a comma groups thousands.
            if (x != null) //prevest tecky na carky, bylo to jen filtrovani puvodni databaze
                s = Convert.ToDouble(Filtering.DotsToCommas(x.Value.Trim()), CultureInfo.GetCultureInfo("pl-PL"));
            else
                s = 0;
        }

        /// <summary>
        /// The stored integer is cast straight to ListType, so any integer is accepted, even one
        /// that matches no named member. A missing element gives ListType.None.
        /// </summary>
        private void SetIfNotNull(XElement x, ref ListType s)
        {
            if (x != null)
                s = (ListType)Convert.ToInt32(x.Value.Trim());
            else
                s = ListType.None;
        }

        public void LoadYears()
        {
            years.Add(2014);
        }

        /// <summary>
        /// A missing file leaves the dictionary empty. Fields are looked up by element name, so the
        /// order of the children in the file does not matter.
        /// </summary>
        public void LoadPigeons()
        {
            if (!File.Exists(pigeonsFile))
                return;

            XElement xml = XElement.Load(pigeonsFile);

            IEnumerable<XElement> elements =
                from el in xml.Descendants("pigeon") select el;

            string photo;
            Pigeon p;
            IEnumerable<XElement> photos;

            foreach (XElement element in elements)
            {
                p = new Pigeon();

                SetIfNotNull(element.Element("id"), ref p.id);
                SetIfNotNull(element.Element("archived"), ref p.archived);
                SetIfNotNull(element.Element("visible"), ref p.visible);
                SetIfNotNull(element.Element("nationality"), ref p.nationality);
                SetIfNotNull(element.Element("branch"), ref p.branch);
                SetIfNotNull(element.Element("year"), ref p.year);
                SetIfNotNull(element.Element("number"), ref p.number);
                SetIfNotNull(element.Element("sex"), ref p.sex);
                SetIfNotNull(element.Element("color"), ref p.color);
                SetIfNotNull(element.Element("listType"), ref p.listType);
                SetIfNotNull(element.Element("smallNote"), ref p.smallNote);
                SetIfNotNull(element.Element("bigNote"), ref p.bigNote);
                SetIfNotNull(element.Element("note"), ref p.note);
                //fotky
                photos = element.Descendants("photo");

                foreach (XElement el in photos)
                {
                    photo = "";
                    SetIfNotNull(el, ref photo);
                    p.photos.Add(photo);
                }

                // Dictionary.Add throws on a repeated id, so pigeons read before the repeat stay
                // loaded and the rest are not read.
                pigeons.Add(p.id, p);
            }
        }

        /// <summary>
        /// CheckPath runs first so Directory.GetFiles does not throw when the notes folder is
        /// missing.
        /// </summary>
        public void LoadNotes()
        {
            CheckPath(timeTablePath);
            string[] files = Directory.GetFiles(timeTablePath, @"*.ttn");
            string date;
            StreamReader sr;
            foreach (string file in files)
            {
                date = Path.GetFileNameWithoutExtension(file);
                // Only names ten characters long with '-' at index 2 and index 5 pass. For
                // example, "ab-cd-efgh" is loaded, while "notes" or a name with '-' at index 4 is
                // skipped.
                if (date.Length == 10 && date[2] == '-' && date[5] == '-') //pouze validni nazvy
                {
                    // The whole file is read and stored as the note text under its file name.
                    sr = new StreamReader(file);
                    timeTable.Add(date, sr.ReadToEnd());
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// The names of the XML elements match those that SavePairs writes, and a missing file
        /// leaves pairs empty.
        /// </summary>
        public void LoadPairs()
        {
            if (!File.Exists(pairsFile))
                return;

            XElement xml = XElement.Load(pairsFile);

            IEnumerable<XElement> pairElements =
                from el in xml.Descendants("pair")
                select el;

            Pair p;

            IEnumerable<XElement> pigeonElements;

            foreach (XElement element in pairElements)
            {
                p = new Pair();

                SetIfNotNull(element.Element("archived"), ref p.archived);
                SetIfNotNull(element.Element("visible"), ref p.visible);
                SetIfNotNull(element.Element("male"), ref p.male);
                SetIfNotNull(element.Element("female"), ref p.female);
                SetIfNotNull(element.Element("pairNumber"), ref p.pairNumber);
                SetIfNotNull(element.Element("year"), ref p.year);
                SetIfNotNull(element.Element("note"), ref p.note);
                SetIfNotNull(element.Element("monitor"), ref p.monitorEggs);
                SetIfNotNull(element.Element("syear"), ref p.syear);
                SetIfNotNull(element.Element("smonth"), ref p.smonth);
                SetIfNotNull(element.Element("sday"), ref p.sday);
                SetIfNotNull(element.Element("eyear"), ref p.eyear);
                SetIfNotNull(element.Element("emonth"), ref p.emonth);
                SetIfNotNull(element.Element("eday"), ref p.eday);
                pigeonElements = element.Descendants("pigeon");

                // Each member pigeon id is taken from the element's raw Value, without the
                // trimming that SetIfNotNull applies.
                foreach (XElement el in pigeonElements)
                    p.pigeons.Add(el.Value);

                pairs.Add(p.id, p);
            }
        }

        /// <summary>
        /// Reads the breeder elements in the same way as LoadPigeons, and a repeated id makes
        /// Dictionary.Add throw.
        /// </summary>
        public void LoadBreeders()
        {
            if (!File.Exists(breedersFile))
                return;

            XElement xml = XElement.Load(breedersFile);

            IEnumerable<XElement> elements =
                from el in xml.Descendants("breeder") select el;

            Breeder b;

            foreach (XElement element in elements)
            {
                b = new Breeder();

                SetIfNotNull(element.Element("id"), ref b.id);
                SetIfNotNull(element.Element("archived"), ref b.archived);
                SetIfNotNull(element.Element("name"), ref b.name);
                SetIfNotNull(element.Element("surname"), ref b.surName);
                SetIfNotNull(element.Element("email"), ref b.email);
                SetIfNotNull(element.Element("note"), ref b.note);
                SetIfNotNull(element.Element("phone"), ref b.phone);

                breeders.Add(b.id, b);
            }
        }

        /// <summary>
        /// Looks for achievement elements at any depth, so the root element's name is not checked.
        /// </summary>
        public void LoadAchieve()
        {
            if (!File.Exists(achieveFile))
                return;

            XElement xml = XElement.Load(achieveFile);

            IEnumerable<XElement> elements =
                from el in xml.Descendants("achievement")
                select el;

            Achievement a;

            foreach (XElement element in elements)
            {
                a = new Achievement();

                SetIfNotNull(element.Element("id"), ref a.id);
                SetIfNotNull(element.Element("archived"), ref a.archived);
                SetIfNotNull(element.Element("day"), ref a.day);
                SetIfNotNull(element.Element("month"), ref a.month);
                SetIfNotNull(element.Element("year"), ref a.year);
                SetIfNotNull(element.Element("note"), ref a.note);

                achieve.Add(a.id, a);
            }
        }

        /// <summary>
        /// Each flight element becomes a Flight. Every pigeon element under it becomes a
        /// PigeonFlightInfo appended to that flight in file order.
        /// </summary>
        public void LoadFlights()
        {
            if (!File.Exists(flightsFile))
                return;

            XElement xml = XElement.Load(flightsFile);

            IEnumerable<XElement> elements =
                from el in xml.Descendants("flight")
                select el;

            Flight f;

            IEnumerable<XElement> pigeonElements;
            PigeonFlightInfo p;

            foreach (XElement element in elements)
            {
                f = new Flight();

                SetIfNotNull(element.Element("id"), ref f.id);
                SetIfNotNull(element.Element("archived"), ref f.archived);
                SetIfNotNull(element.Element("catA"), ref f.catA);
                SetIfNotNull(element.Element("catB"), ref f.catB);
                SetIfNotNull(element.Element("catC"), ref f.catC);
                SetIfNotNull(element.Element("catM"), ref f.catM);
                SetIfNotNull(element.Element("day"), ref f.day);
                SetIfNotNull(element.Element("kmCount"), ref f.kmCount);
                SetIfNotNull(element.Element("location"), ref f.location);
                SetIfNotNull(element.Element("month"), ref f.month);
                SetIfNotNull(element.Element("pigeonsCount"), ref f.pigeonsCount);
                SetIfNotNull(element.Element("type"), ref f.type);
                SetIfNotNull(element.Element("year"), ref f.year);
                SetIfNotNull(element.Element("note"), ref f.note);

                // SaveFlights wraps these results in a pigeons element, and Descendants reaches
                // them through that wrapper.
                pigeonElements = element.Descendants("pigeon");

                foreach (XElement el in pigeonElements)
                {
                    p = new PigeonFlightInfo();

                    SetIfNotNull(el.Element("arrivedNextDay"), ref p.arrivedNextDay);
                    SetIfNotNull(el.Element("arrivedTime"), ref p.arrivedTime);
                    SetIfNotNull(el.Element("branch"), ref p.branch);
                    SetIfNotNull(el.Element("ceo"), ref p.ceo);
                    SetIfNotNull(el.Element("country"), ref p.country);
                    SetIfNotNull(el.Element("district"), ref p.district);
                    SetIfNotNull(el.Element("pigeonID"), ref p.pigeonID);
                    SetIfNotNull(el.Element("pointsA"), ref p.pointsA);
                    SetIfNotNull(el.Element("pointsB"), ref p.pointsB);
                    SetIfNotNull(el.Element("pointsC"), ref p.pointsC);
                    SetIfNotNull(el.Element("pointsM"), ref p.pointsM);
                    SetIfNotNull(el.Element("region"), ref p.region);
                    SetIfNotNull(el.Element("section"), ref p.section);
                    SetIfNotNull(el.Element("speed"), ref p.speed);
                    SetIfNotNull(el.Element("win"), ref p.win);

                    f.pigeons.Add(p);
                }
                flights.Add(f.id, f);
            }
        }

        /// <summary>
        /// No loader reads another collection, so their order does not change the result. Nothing
        /// is cleared first, so a second call on the same instance adds to the filled collections,
        /// and a repeated id then makes Dictionary.Add throw.
        /// </summary>
        public void LoadAll()
        {
            LoadYears();
            LoadPigeons();
            LoadNotes();
            LoadPairs();
            LoadBreeders();
            LoadAchieve();
            LoadFlights();
        }
        #endregion

        #region ukladaci
        /// <summary>
        /// Rewrites years.xml from scratch with one year element per entry in the list's current
        /// order.
        /// </summary>
        public void SaveYears()
        {
            XElement xml = new XElement("years");

            foreach (int year in years)
                xml.Add(new XElement("year", year));

            CheckPath(yearsFile);
            xml.Save(yearsFile);
        }

        /// <summary>
        /// The pigeons first go through Sorting.SortPigeons with Sorting.DefaultSort. Then each
        /// pigeon becomes one pigeon element and the whole file is replaced.
        /// </summary>
        public void SavePigeons()
        {
            Sorting.SortPigeons(Inst.pigeons, Sorting.DefaultSort);

            XElement xml = new XElement("pigeons");
            XElement e;

            foreach (KeyValuePair<string, Pigeon> p in pigeons)
            {
                // Photo paths go into their own wrapper element, which is appended after note as
                // the last child of the pigeon.
                e = new XElement("photos");
                for (int i = 0; i < p.Value.photos.Count; i++)
                    e.Add(new XElement("photo", p.Value.photos[i])); //fotky - musi byt pred novym radkem

                xml.Add(
                  new XElement("pigeon",
                      new XElement("id", p.Value.id),
                      new XElement("archived", p.Value.archived),
                      new XElement("visible", p.Value.visible),
                      new XElement("nationality", p.Value.nationality),
                      new XElement("branch", p.Value.branch),
                      new XElement("year", p.Value.year),
                      new XElement("number", p.Value.number),
                      new XElement("sex", p.Value.sex),
                      new XElement("color", p.Value.color),
                      new XElement("listType", (int)p.Value.listType),
                      new XElement("smallNote", p.Value.smallNote), 
                      new XElement("bigNote", p.Value.bigNote),
                      new XElement("note", p.Value.note),
                      e
                  )
                );
            }

            CheckPath(pigeonsFile);
            xml.Save(pigeonsFile);
        }

        /// <summary>
        /// The element order here differs from LoadPairs, for example eyear comes last. That is
        /// harmless because the loader looks each field up by name.
        /// </summary>
        public void SavePairs()
        {
            XElement xml = new XElement("pairs");

            foreach (KeyValuePair<string, Pair> p in pairs)
            {
                xml.Add(
                  new XElement("pair",
                      new XElement("id", p.Value.id),
                      new XElement("archived", p.Value.archived),
                      new XElement("visible", p.Value.visible),
                      new XElement("male", p.Value.male),
                      new XElement("female", p.Value.female),
                      new XElement("pairNumber", p.Value.pairNumber),
                      new XElement("year", p.Value.year),
                      new XElement("note", p.Value.note),
                      new XElement("monitor", p.Value.monitorEggs),
                      new XElement("syear", p.Value.syear.ToString()),
                      new XElement("smonth", p.Value.smonth.ToString()),
                      new XElement("sday", p.Value.sday.ToString()),
                      new XElement("emonth", p.Value.emonth.ToString()),
                      new XElement("eday", p.Value.eday.ToString()),
                      new XElement("eyear", p.Value.eyear.ToString()),
                      new XElement("pigeons",
                              from pigeon in p.Value.pigeons
                              select new XElement("pigeon", pigeon)
                              )
                  )
                );
            }

            CheckPath(pairsFile);
            xml.Save(pairsFile);
        }

        /// <summary>
        /// Replaces breeders.xml with one breeder element per entry.
        /// </summary>
        public void SaveBreeders()
        {
            XElement xml = new XElement("breeders");

            foreach (KeyValuePair<string, Breeder> b in breeders)
                xml.Add(
                  new XElement("breeder",
                      new XElement("id", b.Value.id),
                      new XElement("archived", b.Value.archived),
                      new XElement("name", b.Value.name),
                      new XElement("surname", b.Value.surName),
                      new XElement("phone", b.Value.phone),
                      new XElement("note", b.Value.note),
                      new XElement("email", b.Value.email)
                  )
                );

            CheckPath(breedersFile);
            xml.Save(breedersFile);
        }

        /// <summary>
        /// The file is named date + ".ttn", which LoadNotes reads back only if the name passes its
        /// format check. A date with no entry in timeTable makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public void SaveNote(string date)
        {
            CheckPath(timeTablePath);
            // The note file is overwritten with the note as it stands, so a load and save adds
            // nothing to it.
            StreamWriter sw = new StreamWriter(timeTablePath + date + ".ttn", false);
            sw.Write(timeTable[date]);
            sw.Close();
        }

        /// <summary>
        /// The root element is named achieve, while each entry is an achievement element, which is
        /// the name LoadAchieve searches for.
        /// </summary>
        public void SaveAchieve()
        {
            XElement xml = new XElement("achieve");

            foreach (KeyValuePair<string, Achievement> a in achieve)
                xml.Add(
                  new XElement("achievement",
                      new XElement("id", a.Value.id),
                      new XElement("archived", a.Value.archived),
                      new XElement("day", a.Value.day),
                      new XElement("month", a.Value.month),
                      new XElement("year", a.Value.year),
                      new XElement("note", a.Value.note)
                  )
                );

            CheckPath(achieveFile);
            xml.Save(achieveFile);
        }

        /// <summary>
        /// Each flight element holds its fields, then a pigeons wrapper with one element per
        /// PigeonFlightInfo, then the note.
        /// </summary>
        public void SaveFlights()
        {
            XElement xml = new XElement("flights",
                                            new XAttribute("version", "1.0")
                                            );

            XElement el;
            foreach (KeyValuePair<string, Flight> f in flights)
            {
                el = new XElement("pigeons");

                foreach (PigeonFlightInfo p in f.Value.pigeons)
                    el.Add(new XElement("pigeon",
                            new XElement("arrivedNextDay", p.arrivedNextDay),
                            new XElement("arrivedTime", p.arrivedTime),
                            new XElement("branch", p.branch),
                            new XElement("ceo", p.ceo),
                            new XElement("country", p.country),
                            new XElement("district", p.district),
                            new XElement("pigeonID", p.pigeonID),
                            new XElement("pointsA", p.pointsA),
                            new XElement("pointsB", p.pointsB),
                            new XElement("pointsC", p.pointsC),
                            new XElement("pointsM", p.pointsM),
                            new XElement("region", p.region),
                            new XElement("section", p.section),
                            new XElement("speed", p.speed),
                            new XElement("win", p.win)
                        )
                    );

                xml.Add(new XElement("flight",
                            new XElement("id", f.Value.id),
                            new XElement("archived", f.Value.archived),
                            new XElement("catA", f.Value.catA),
                            new XElement("catB", f.Value.catB),
                            new XElement("catC", f.Value.catC),
                            new XElement("catM", f.Value.catM),
                            new XElement("day", f.Value.day),
                            new XElement("month", f.Value.month),
                            new XElement("year", f.Value.year),
                            new XElement("kmCount", f.Value.kmCount),
                            new XElement("location", f.Value.location),
                            new XElement("pigeonsCount", f.Value.pigeonsCount),
                            new XElement("type", (int)f.Value.type),
                            el,
                            new XElement("note", f.Value.note)
                        )
                    );
            }

            CheckPath(flightsFile);
            xml.Save(flightsFile);
        }
        #endregion

        #region funkce pro pridavani, editovani, mazani

        /// <summary>
        /// Uses ContainsValue, which scans every value with the default equality check.
        /// </summary>
        public bool PigeonExists(Pigeon pigeon)
        {
            return pigeons.ContainsValue(pigeon);
        }

        /// <summary>
        /// Scans the pigeons and returns true at the first one whose ringNumber equals the given
        /// text exactly. An empty dictionary gives false.
        /// </summary>
        public bool PigeonExists(string ring)
        {
            foreach (KeyValuePair<string, Pigeon> p in pigeons)
            {
                if (p.Value.ringNumber == ring)
                    return true;
            }
            return false;
        }

        public bool YearExists(int year)
        {
            return years.IndexOf(year) != -1;
        }



        /// <summary>
        /// The check depends on order. A pair with male A and female B does not match a query for
        /// male B and female A.
        /// </summary>
        public bool PairExists(string male, string female)
        {
            foreach (KeyValuePair<string, Pair> p in pairs)
            {
                if (p.Value.male == male && p.Value.female == female)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Once three pigeons exist, a modal frmDemo dialog is shown and the pigeon is neither
        /// added nor saved. A repeated id makes Dictionary.Add throw.
        /// </summary>
        public void AddPigeon(Pigeon pigeon)
        {
            if (pigeons.Count >= 3)
            {
                frmDemo frm = new frmDemo();
                frm.ShowDialog();
                return;
            }

            pigeons.Add(pigeon.id, pigeon);

            if (autoSaveAndSort)
                SavePigeons();
        }

        /// <summary>
        /// With one year already listed, the frmDemo dialog appears and the year is dropped.
        /// Otherwise the list is sorted ascending through Sorting.SortIntList before it is saved.
        /// </summary>
        public void AddYear(int year)
        {
            if (years.Count >= 1)
            {
                frmDemo frm = new frmDemo();
                frm.ShowDialog();
                return;
            }

            years.Add(year);
            Sorting.SortIntList(ref years, SortType.Ascending);

            if (autoSaveAndSort)
                SaveYears();
        }

        /// <summary>
        /// Only one pair may exist. Any further pair opens frmDemo and is not added.
        /// </summary>
        public void AddPair(Pair p)
        {
            if (pairs.Count >= 1)
            {
                frmDemo frm = new frmDemo();
                frm.ShowDialog();
                return;
            }

            pairs.Add(p.id, p);

            if (autoSaveAndSort)
                SavePairs();
        }

        /// <summary>
        /// Unlike the other add methods, this one has no count limit.
        /// </summary>
        public void AddBreeder(Breeder b)
        {
            breeders.Add(b.id, b);

            if (autoSaveAndSort)
                SaveBreeders();
        }

        /// <summary>
        /// Only one flight may exist. Any further flight opens frmDemo and is not added.
        /// </summary>
        public void AddFlight(Flight flight)
        {
            if (flights.Count >= 1)
            {
                frmDemo frm = new frmDemo();
                frm.ShowDialog();
                return;
            }

            flights.Add(flight.id, flight);

            if (autoSaveAndSort)
                SaveFlights();
        }

        /// <summary>
        /// Copies a chosen image into the photos folder as name plus the source extension, and
        /// returns the stored path relative to curDir. For example, "pics\a.jpg" with the name "p1"
        /// returns "data\db\photos\p1.jpg".
        /// </summary>
        public string AddPhoto(string photo, string name)
        {
            string ext = Path.GetExtension(photo);
            string sp = curDir + photosPath + name + ext; //Save Path
            // Blank or whitespace-only input returns "" and copies nothing.
            if (photo.Trim() == "" || name.Trim() == "")
                return "";

            CheckPath(curDir + photosPath); //vytvori slozku, pokud neexistuje
            // When photo is already the stored relative path, curDir + photo equals the target, so
            // no copy is made. Any other source overwrites an existing file with the same name.
            if (sp != curDir + photo)
            {
                CheckPath(photosPath);
                File.Copy(photo, sp, true);
            }

            return photosPath + name + ext;
        }

        /// <summary>
        /// Adds the note for a new date or replaces the text for an existing one.
        /// </summary>
        public void EditNote(string date, string note)
        {
            if (!timeTable.ContainsKey(date))
                timeTable.Add(date, note);
            else
                timeTable[date] = note;

            if (autoSaveAndSort)
                SaveNote(date);
        }

        /// <summary>
        /// A repeated id makes Dictionary.Add throw before anything is saved.
        /// </summary>
        public void AddAchievement(Achievement ach)
        {
            achieve.Add(ach.id, ach);

            if (autoSaveAndSort)
                SaveAchieve();
        }
        #endregion

        #region funkce pro mazani
        /// <summary>
        /// Removes the pigeon's results from flights, clears it from pairs, deletes its photo files
        /// and then drops it from the dictionary.
        /// </summary>
        public void DeletePigeon(Pigeon p)
        {
            //projede vsechny lety
            foreach (KeyValuePair<string, Flight> f in flights)
                if (f.Value.ContainsPigeon(p.id))
                {
                    // The matches are collected first and then removed in a second loop, because
                    // removing items from a list while foreach walks it makes the enumerator
                    // throw.
                    List<PigeonFlightInfo> pigeonsToRemove = new List<PigeonFlightInfo>(); //Nemuzu prochazet f.Value.pigeons a mazat

                    foreach (PigeonFlightInfo pigeon in f.Value.pigeons)
                        if (pigeon.pigeonID == p.id) //projede vsechny golyby v tomto konkretnim letu
                            pigeonsToRemove.Add(pigeon); //mazou se v dalsim cyklu

                    foreach (PigeonFlightInfo pigeon in pigeonsToRemove) 
                        f.Value.pigeons.Remove(pigeon);
                }

            // A pair that loses a parent keeps existing, with that parent set to "". The pigeon's
            // id is also removed from the pair's member list.
            foreach (KeyValuePair<string, Pair> pa in pairs)
            {
                if (pa.Value.male == p.id)
                    pa.Value.male = "";
                if (pa.Value.female == p.id)
                    pa.Value.female = "";
                pa.Value.pigeons.Remove(p.id);
            }

            // Each photo path is relative to curDir. Any exception during deletion is swallowed,
            // so a missing or locked file does not stop the pigeon's removal.
            foreach (var s in p.photos) //Odstraneni fotek
                try
                {
                    File.Delete(db.Inst.curDir + s);
                }
                catch (Exception) { }

            //nakonec se smaze z databaze
            pigeons.Remove(p.id);

            // Flights and pairs are changed above, so both are written with the pigeons.
            if (autoSaveAndSort)
            {
                SavePigeons();
                SavePairs();
                SaveFlights();
            }
        }

        /// <summary>
        /// List.Remove drops the first matching year and does nothing if the year is absent.
        /// </summary>
        public void DeleteYear(int year)
        {
            years.Remove(year);

            if (autoSaveAndSort)
                SaveYears();
        }

        /// <summary>
        /// Only the pair entry is removed, and the pigeons it refers to are kept.
        /// </summary>
        public void DeletePair(Pair p)
        {
            pairs.Remove(p.id);

            if (autoSaveAndSort)
                SavePairs();
        }

        public void DeleteBreeder(Breeder b)
        {
            breeders.Remove(b.id);

            if (autoSaveAndSort)
                SaveBreeders();
        }

        public void DeleteAchievement(Achievement ach)
        {
            achieve.Remove(ach.id);

            if (autoSaveAndSort)
                SaveAchieve();
        }

        public void DeleteFlight(Flight flight)
        {
            flights.Remove(flight.id);

            if (autoSaveAndSort)
                SaveFlights();
        }
        #endregion

        #region archivovaci funkce
        /// <summary>
        /// Adds the year only when it is missing, through AddYear, which may refuse and show
        /// frmDemo instead.
        /// </summary>
        public void CheckYear(int year)
        {
            if (years.IndexOf(year) == -1)
                AddYear(year);
        }

        /// <summary>
        /// An invisible pigeon is removed completely through DeletePigeon rather than kept as
        /// archived.
        /// </summary>
        public void ArchivePigeon(Pigeon p, bool value)
        {
            p.archived = value;

            if (!p.visible)
            {
                DeletePigeon(p);
                return;
            }

            if (autoSaveAndSort)
                SavePigeons();
        }

        public void ArchiveBreeder(Breeder b, bool value)
        {
            b.archived = value;

            if (autoSaveAndSort)
                SaveBreeders();
        }

        /// <summary>
        /// CheckYear runs before the visibility test, so archiving can add the pair's year even
        /// when the pair is then deleted.
        /// </summary>
        public void ArchivePair(Pair p, bool value)
        {
            p.archived = value;

            if (value)
                CheckYear(p.year);

            if (!p.visible) //poslat do kose
            {
                DeletePair(p);
                return;
            }

            if (autoSaveAndSort)
                SavePairs();
        }

        public void ArchiveYear(int year)
        {
            // Automatic saving is switched off while years are archived and then restored to its
            // earlier value. Afterwards the pairs, years and flights are written.
            bool tempSave = autoSaveAndSort;
            autoSaveAndSort = false;

            // Only flights and pairs whose year matches are marked as archived; achievements are
            // left unchanged.
            foreach (var f in flights)
                if (f.Value.year == year)
                    f.Value.archived = true;

            foreach (var p in pairs)
                if (p.Value.year == year)
                    p.Value.archived = true;

            autoSaveAndSort = tempSave;
            // The year leaves the list even when no flight or pair belonged to it.
            years.Remove(year);

            if (autoSaveAndSort)
            {
                SavePairs();
                SaveYears();
                SaveFlights();
            }
        }

        /// <summary>
        /// CheckYear runs whether the entry is archived or restored, unlike ArchivePair, which
        /// checks the year only when value is true.
        /// </summary>
        public void ArchiveAchievement(Achievement ach, bool value)
        {
            ach.archived = value;
            CheckYear(ach.year);

            if (autoSaveAndSort)
                SaveAchieve();
        }

        public void ArchiveFlight(Flight flight, bool value)
        {
            flight.archived = value;

            if (autoSaveAndSort)
                SaveFlights();
        }
        #endregion

        #region funkce pro zalohovani
        /// <summary>
        /// Copies every file under data\db, including subfolders such as notes and photos, into
        /// destFolder while keeping the same relative layout.
        /// </summary>
        public void CreateBackup(string destFolder)
        {
            CheckPath(curDir + @"data\db\");
            // The files are listed under the program's folder, whatever the current directory is;
            // each is then copied by its path relative to that folder.
            string[] files = Directory.GetFiles(curDir + @"data\db\", @"*.*", SearchOption.AllDirectories);
            // A folder given as "backup" becomes "backup\". An empty destFolder makes the index -1
            // and throws before anything is copied.
            if (destFolder[destFolder.Length - 1] != '\\' && destFolder[destFolder.Length - 1] != '/') //pridej slash nakonec pokud chybi
                destFolder = destFolder + @"\";
            CheckPath(destFolder + @"data\");
            // backup.txt is overwritten on each backup and lists the date and every copied source
            // path. It is closed in finally, so a failed copy leaves no locked, unflushed log.
            StreamWriter sw = new StreamWriter(destFolder + @"data\" + @"backup.txt");
            try
            {
                sw.WriteLine(@"Backup from " + DateTime.Now.ToShortDateString());

                foreach (var path in files)
                {
                    // Cuts off curDir. For example, curDir + "data\db\pigeons.xml" becomes
                    // "data\db\pigeons.xml" and is copied to destFolder + "data\db\pigeons.xml".
                    string file = path.Substring(curDir.Length);
                    CheckPath(destFolder + Path.GetDirectoryName(file) + @"\"); //Vytvori se adresare
                    // The third argument lets File.Copy replace files left in the destination by
                    // an earlier backup.
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + file, destFolder + file, true); //zkopiruje se soubor

                    sw.WriteLine(AppDomain.CurrentDomain.BaseDirectory + file); //zapise se nazev souboru
                }
            }
            finally
            {
                sw.Close();
            }
        }

        #endregion
    }
}
