/*
 * xUnit tests that build a small loft through db.Inst and the AddBird and AddPair helpers, then
 * check what a new db read from the same folder holds. They cover the round trip of birds, pairs,
 * flights, breeders, achievements and dated notes. They also cover what deleting birds removes
 * from flights, pairs and photo files, archiving a year, and copying the data folder to a backup.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace ZalvoDex.Tests {
    /// <summary>
    /// The data files under data\db: what is saved loads back in a new db.
    /// </summary>
    public class DataTests : LoftTest {
        /// <summary>
        /// Builds a 2014 adult flight to Opole of 245.5 km with one entry for the bird, worth 7.25
        /// in pointsM, and adds it through db.Inst.AddFlight. These are the values the round-trip
        /// test checks after reloading.
        /// </summary>
        static Flight AddFlightWith(Pigeon bird) {
            Flight flight = new Flight();
            flight.year = 2014;
            flight.location = "Opole";
            flight.kmCount = 245.5;
            flight.type = ListType.Adult;
            PigeonFlightInfo pfi = new PigeonFlightInfo();
            pfi.pigeonID = bird.id;
            pfi.pointsM = 7.25;
            flight.pigeons.Add(pfi);
            db.Inst.AddFlight(flight);
            return flight;
        }

        [Fact]
        public void EverythingSavedLoadsBackInANewDb() {
            Pigeon male = AddBird("1", "10", ListType.Adult);
            Pigeon female = AddBird("2", "01");
            Pigeon young = AddBird("3", "00", ListType.Child);
            young.photos.Add(@"data\db\photos\PL-14-3-0.png");
            // Birds are saved before the pair is added, and pairs are saved after it. The test
            // relies on AddFlight, AddBreeder, AddAchievement and EditNote writing their own
            // files, since nothing else saves them before the reload.
            db.Inst.SavePigeons();
            AddPair(male.id, female.id, young).note = "Para";
            db.Inst.SavePairs();
            AddFlightWith(male);
            Breeder breeder = new Breeder();
            breeder.name = "Jan";
            db.Inst.AddBreeder(breeder);
            Achievement achievement = new Achievement();
            achievement.year = 2014;
            achievement.note = "Mistrz";
            db.Inst.AddAchievement(achievement);
            db.Inst.EditNote("05-06-2014", "Szczepienie");
            // A notes file not named after a date is passed over.
            File.WriteAllText(db.Inst.curDir + @"data\db\notes\x.ttn", "");

            // Numbers read back the same where the culture groups thousands with a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched only around the constructor, the one step that reads
            // the files.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            db loaded;
            try {
                loaded = new db();
            }
            finally {
                // Restored in finally, so a failed load does not leave later tests running under
                // en-US.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(ListType.Child, loaded.pigeons[young.id].listType);
            Assert.Equal(new[] { @"data\db\photos\PL-14-3-0.png" }, loaded.pigeons[young.id].photos);
            Pair pair = loaded.pairs.Values.Single();
            Assert.Equal(new[] { male.id, female.id, young.id, "Para" }, new[] { pair.male, pair.female, pair.pigeons.Single(), pair.note });
            Flight flight = loaded.flights.Values.Single();
            Assert.Equal(ListType.Adult, flight.type);
            Assert.Equal(245.5, flight.kmCount);
            Assert.Equal(7.25, flight.GetPFIByPigeonID(male.id).pointsM);
            Assert.Equal("Jan", loaded.breeders[breeder.id].name);
            Assert.Equal("Mistrz", loaded.achieve[achievement.id].note);
            // Trim lets the check pass whatever whitespace or line breaks the stored note carries
            // around its text.
            Assert.Equal("Szczepienie", loaded.timeTable["05-06-2014"].Trim());
        }

        [Fact]
        public void DeletingABirdClearsItFromFlightsPairsAndPhotos() {
            Pigeon male = AddBird("1", "10");
            Pigeon female = AddBird("2", "01");
            Pigeon young = AddBird("3", "00");
            Directory.CreateDirectory(db.Inst.curDir + @"data\db\photos");
            File.WriteAllText(db.Inst.curDir + @"data\db\photos\PL-14-1-0.png", "");
            male.photos.Add(@"data\db\photos\PL-14-1-0.png");
            Pair pair = AddPair(male.id, female.id, young);
            Flight flight = AddFlightWith(male);

            // Deleting the male must remove his flight entry, his photo file and his place in the
            // pair, which becomes an empty string. Deleting the young bird must empty the pair's
            // list of young.
            db.Inst.DeletePigeon(male);
            db.Inst.DeletePigeon(young);
            Assert.False(flight.ContainsPigeon(male.id));
            Assert.Equal(new[] { "", female.id }, new[] { pair.male, pair.female });
            Assert.Empty(pair.pigeons);
            Assert.False(File.Exists(db.Inst.curDir + @"data\db\photos\PL-14-1-0.png"));
            // A new db read from disk holds only the female, so deletions are saved without an
            // explicit save call.
            Assert.Equal(new[] { female.id }, new db().pigeons.Keys);
        }

        [Fact]
        public void ArchivingAYearArchivesItsPairsAndFlights() {
            Pair pair = AddPair(AddBird("1", "10").id, AddBird("2", "01").id, AddBird("3", "00"));
            Flight flight = AddFlightWith(db.Inst.pigeons.Values.First());
            // The pair and the flight both belong to 2014, so archiving that year must mark both
            // as archived and leave db.Inst.years empty.
            db.Inst.ArchiveYear(2014);
            Assert.True(pair.archived && flight.archived);
            Assert.Empty(db.Inst.years);
            Assert.True(new db().pairs.Values.Single().archived);
        }

        [Fact]
        public void BackupCopiesTheDataFolder() {
            AddBird("1", "10");
            db.Inst.EditNote("05-06-2014", "Szczepienie");
            // The fixed temp folder is deleted first, so files left by an earlier run cannot make
            // the checks pass.
            string dest = Path.Combine(Path.GetTempPath(), "zalvodex-backup");
            if (Directory.Exists(dest)) {
                Directory.Delete(dest, true);
            }
            db.Inst.CreateBackup(dest);
            // dest has no trailing separator, hence the leading backslash. The backup must keep
            // the data\db layout, the notes folder and a data\backup.txt that names pigeons.xml.
            Assert.Equal(File.ReadAllText(db.Inst.curDir + @"data\db\pigeons.xml"), File.ReadAllText(dest + @"\data\db\pigeons.xml"));
            Assert.True(File.Exists(dest + @"\data\db\notes\05-06-2014.ttn"));
            Assert.Contains("pigeons.xml", File.ReadAllText(dest + @"\data\backup.txt"));
            Directory.Delete(dest, true);
        }
    }
}
