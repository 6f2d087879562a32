/*
 * Fills WinForms ComboBox and CheckedListBox controls from db.Inst collections and from lists
 * passed in. Every fill wraps its adds between BeginFill and EndFill, which share the static
 * selected field. BeginFill saves the current selection, suspends redrawing and clears the items.
 * EndFill selects that item again if an equal one was added back, otherwise the first item or
 * none, and then resumes redrawing. Because the field is shared, one Begin/End pair must finish on
 * one box before another starts. Most fills skip items already present, using Items.IndexOf.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalvoDex {
    public static class Filling {
        /// <summary>
        /// Item that was selected when the latest BeginFill ran; EndFill looks for it among the new
        /// items.
        /// </summary>
        static object selected;
        /// <summary>
        /// When true, each pigeon fill that reads db.Inst.pigeons first hands that collection to
        /// Sorting.SortPigeons with the default sort.
        /// </summary>
        public static bool sortPigeons = false;

        static void BeginFill(ComboBox cb) {
            selected = cb.SelectedItem;
            cb.BeginUpdate();
            cb.Items.Clear();
        }

        /// <summary>
        /// Traced: the box held A, B and C with B selected, and the refill adds A and C. B is not
        /// found, so index 0 (A) is chosen. An empty refill gives index -1.
        /// </summary>
        static void EndFill(ComboBox cb) {
            if (selected != null) {
                if (cb.Items.IndexOf(selected) != -1) {
                    cb.SelectedItem = selected;
                }
                else if (cb.Items.Count > 0) {
                    cb.SelectedIndex = 0;
                }
                else {
                    cb.SelectedIndex = -1;
                }
            }
            else {
                if (cb.Items.Count > 0) {
                    cb.SelectedIndex = 0;
                }
                else {
                    cb.SelectedIndex = -1;
                }
            }
            cb.EndUpdate();
        }

        /// <summary>
        /// Same save-and-clear step as the ComboBox version, and it writes the same shared field.
        /// </summary>
        static void BeginFill(CheckedListBox cb) {
            selected = cb.SelectedItem;
            cb.BeginUpdate();
            cb.Items.Clear();
        }

        static void EndFill(CheckedListBox cb) {
            if (selected != null) {
                if (cb.Items.IndexOf(selected) != -1) {
                    cb.SelectedItem = selected;
                }
                else if (cb.Items.Count > 0) {
                    cb.SelectedIndex = 0;
                }
                else {
                    cb.SelectedIndex = -1;
                }
            }
            else {
                if (cb.Items.Count > 0) {
                    cb.SelectedIndex = 0;
                }
                else {
                    cb.SelectedIndex = -1;
                }
            }
            cb.EndUpdate();
        }

        /// <summary>
        /// A pigeon is added unless it is archived while addArchived is false, or not visible while
        /// addHidden is false. The other overloads add a sex, ring substring or list type test to
        /// this rule.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, bool addArchived, bool addHidden) {
            Filling.BeginFill(cb);
            if (sortPigeons) {
                Sorting.SortPigeons(db.Inst.pigeons, Sorting.DefaultSort);
            }
            foreach (var kv in db.Inst.pigeons) {
                if (addArchived || kv.Value.archived == false) {
                    if(addHidden || kv.Value.visible) {
                        if (cb.Items.IndexOf(kv.Value) == -1) {
                            cb.Items.Add(kv.Value);
                        }
                    }
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// A null list leaves the box as it was, without clearing it. Otherwise the list goes to
        /// Sorting.SortPigeonListByRingNumber before clearing, whatever sortPigeons holds.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, List<Pigeon> list) {
            if (list == null) {
                return;
            }
            Sorting.SortPigeonListByRingNumber(list, Sorting.DefaultSort);
            Filling.BeginFill(cb);
            foreach (var el in list) {
                if (cb.Items.IndexOf(el) == -1) {
                    cb.Items.Add(el);
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// Pigeon.GetSex maps any code other than "10" or "01" to Sex.Unknown, so asking for
        /// Unknown lists every pigeon without a recognised code.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, bool addArchived, bool addHidden, Sex sex) {
            Filling.BeginFill(cb);
            if (sortPigeons) {
                Sorting.SortPigeons(db.Inst.pigeons, Sorting.DefaultSort);
            }
            foreach (var kv in db.Inst.pigeons) {
                if (kv.Value.GetSex() == sex) {
                    if (addArchived || kv.Value.archived == false) {
                        if(addHidden || kv.Value.visible) {
                            if (cb.Items.IndexOf(kv.Value) == -1) {
                                cb.Items.Add(kv.Value);
                            }
                        }
                    }
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// ringPart may sit anywhere in the computed ring number. An empty ringPart matches every
        /// pigeon, since IndexOf of an empty string returns 0.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, bool addArchived, bool addHidden, string ringPart) {
            Filling.BeginFill(cb);
            if (sortPigeons) {
                Sorting.SortPigeons(db.Inst.pigeons, Sorting.DefaultSort);
            }
            foreach (var kv in db.Inst.pigeons) {
                if (kv.Value.ringNumber.IndexOf(ringPart) != -1) {
                    if (addArchived || kv.Value.archived == false) {
                        if (addHidden || kv.Value.visible) {
                            if (cb.Items.IndexOf(kv.Value) == -1) {
                                cb.Items.Add(kv.Value);
                            }
                        }
                    }
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// Both the sex and the ring substring must match before the archived and visible tests
        /// apply.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, bool addArchived, bool addHidden, Sex sex, string ringPart) {
            Filling.BeginFill(cb);
            if (sortPigeons) {
                Sorting.SortPigeons(db.Inst.pigeons, Sorting.DefaultSort);
            }
            foreach (var kv in db.Inst.pigeons) {
                if (kv.Value.GetSex() == sex && kv.Value.ringNumber.IndexOf(ringPart) != -1) {
                    if (addArchived || kv.Value.archived == false) {
                        if (addHidden || kv.Value.visible) {
                            if (cb.Items.IndexOf(kv.Value) == -1) {
                                cb.Items.Add(kv.Value);
                            }
                        }
                    }
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// Only pigeons whose listType equals type are added, after the archived, ring substring
        /// and visible tests.
        /// </summary>
        public static void FillWithPigeons(ComboBox cb, bool addArchived, bool addHidden, ListType type, string ringPart) {
            Filling.BeginFill(cb);
            if (sortPigeons) {
                Sorting.SortPigeons(db.Inst.pigeons, Sorting.DefaultSort);
            }
            foreach (var kv in db.Inst.pigeons) {
                if (addArchived || kv.Value.archived == false) {
                    if (kv.Value.ringNumber.IndexOf(ringPart) != -1) {
                        if (addHidden || kv.Value.visible) {
                            if (kv.Value.listType == type && cb.Items.IndexOf(kv.Value) == -1) {
                                cb.Items.Add(kv.Value);
                            }
                        }
                    }
                }
            }
            Filling.EndFill(cb);
        }

        public static void FillWithYears(ComboBox cb) {
            Filling.BeginFill(cb);
            foreach (var el in db.Inst.years) {
                if (cb.Items.IndexOf(el) == -1) {
                    cb.Items.Add(el);
                }
            }
            Filling.EndFill(cb);
            // This runs after EndFill and overrides its choice. A nonzero Props.selectedYear is
            // written into the box text. With zero, the first year is selected even if EndFill had
            // restored an earlier one.
            if (Props.selectedYear != 0) {
                cb.Text = Props.selectedYear.ToString();
            }
            else {
                if (cb.Items.Count > 0) {
                    cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Null strings, empty strings and repeats are skipped, so {"a", "", "a", "b"} yields a and
        /// b.
        /// </summary>
        public static void FillWithStrings(ComboBox cb, List<string> list) {
            Filling.BeginFill(cb);
            foreach (var el in list) {
                if (el != null && cb.Items.IndexOf(el) == -1 && el != "") {
                    cb.Items.Add(el);
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// Each path becomes a new ImageObj shown by its file name without extension, so
        /// "photos\p1.jpg" shows as p1. ImageObj does not override Equals, so EndFill never finds
        /// the old selected object among the new ones and selects the first entry.
        /// </summary>
        public static void FillWithPaths(CheckedListBox cb, List<string> list) {
            Filling.BeginFill(cb);
            foreach (var el in list) {
                // A path already listed is compared with the file names of the ImageObj items.
                if (el != null && !cb.Items.Cast<ImageObj>().Any(io => io.fileName == el) && el != "") {
                    cb.Items.Add(new ImageObj(el, Path.GetFileNameWithoutExtension(el)));
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// itemBefore is always placed first, even if null or empty. A later equal string in list
        /// is then dropped as a repeat.
        /// </summary>
        public static void FillWithStrings(ComboBox cb, List<string> list, string itemBefore) {
            Filling.BeginFill(cb);
            cb.Items.Add(itemBefore);
            foreach (var el in list) {
                if (el != null && cb.Items.IndexOf(el) == -1 && el != "") {
                    cb.Items.Add(el);
                }
            }
            Filling.EndFill(cb);
        }

        /// <summary>
        /// Flights are added in list order with no repeat check.
        /// </summary>
        public static void FillWithFlights(ComboBox cb, List<Flight> list) {
            Filling.BeginFill(cb);
            foreach (var el in list) {
                cb.Items.Add(el);
            }
            Filling.EndFill(cb);
        }
    }
}
