// Stand-in for the meter communication library (Telbetor.Fetcher, a separate library of the
// maker that no registry serves). The meter behind it is a stand-in too: the environment variable
// TELBETOR_METER names an XML file on this machine that describes one meter (see README):
//   <meter model="MRU200" port="COM1" SN="123456" PIN="123" banks="2" firstBank="1" cells="500">
//     <memory><bank number="1"><cell number="1">...results...</cell></bank></memory>
//     <logger><cell number="1">...</cell></logger>
//     <settings>...</settings> <defaultSettings>...</defaultSettings>
//   </meter>
// A meter with a serial number is reached through an OR-1 converter and answers only to its PIN.
// Work runs on a BackgroundWorker; its events come back on the caller's (UI) thread through a timer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using System.Threading;
using System.Xml;

namespace Telbetor
{
    public class Fetcher
    {
        /// <summary>
        /// Name of the environment variable that points at the stand-in meter file.
        /// </summary>
        private const string ZmiennaMiernika = "TELBETOR_METER";

        /// <summary>
        /// Pause per cell or port, so that progress and cancel behave like a serial transfer.
        /// </summary>
        private const int OpoznienieMs = 20;

        public event FetcherEventHandler FetchCompleted;
        public event FetcherErrorEventHandler FetchError;
        public event FetcherProgressEventHandler FetchProgress;
        public event FetcherEventHandler StoreCompleted;
        public event FetcherErrorEventHandler StoreError;
        public event FetcherProgressEventHandler StoreProgress;
        public event ReadRTCTimeCompletedEventHandler ReadRTCTimeCompleted;
        public event FetcherErrorEventHandler ReadRTCTimeError;
        public event FetcherEventHandler WriteRTCTimeCompleted;
        public event FetcherErrorEventHandler WriteRTCTimeError;
        public event AutodetectionCompletedEventHandler AutodetectionCompleted;
        public event FetcherErrorEventHandler AutodetectionError;
        public event SearchingPortEventHandler SearchingPort;
        public event GetLastWrittenCellsCompletedEventHandler GetLastWrittenCellsCompleted;
        public event FetcherErrorEventHandler GetLastWrittenCellsError;

        private BackgroundWorker _worker;

        /// <summary>
        /// Thrown inside the worker to end it with the given error.
        /// </summary>
        private class BladMiernika : Exception
        {
            public readonly ErrorID Blad;
            public BladMiernika(ErrorID blad) { Blad = blad; }
        }

        #region Opis modeli

        /// <summary>
        /// Display name of a model, e.g. MRU200 gives "MRU-200"; removing the '-' gives the enum
        /// name back.
        /// </summary>
        public string GetMeterNameFromID(int ID)
        {
            return Regex.Replace(((MeterModel)ID).ToString(), "^([A-Z]+)([0-9])", "$1-$2");
        }

        public int GetMeterCellCount(int ID)
        {
            XmlElement m = OpisModelu(ID);
            return m == null ? 0 : Atrybut(m, "cells", 0);
        }

        public int GetMeterBankCount(int ID)
        {
            XmlElement m = OpisModelu(ID);
            return m == null ? 0 : Atrybut(m, "banks", 0);
        }

        public int GetMeterBankStartNumber(int ID)
        {
            XmlElement m = OpisModelu(ID);
            return m == null ? 0 : Atrybut(m, "firstBank", 0);
        }

        public MemoryType GetMeterMemoryType(int ID)
        {
            XmlElement m = OpisModelu(ID);
            if (m == null || Atrybut(m, "cells", 0) == 0) return MemoryType.NoMemory;
            return Atrybut(m, "banks", 0) > 1 ? MemoryType.MemoryWithBank : MemoryType.MemoryWithoutBank;
        }

        /// <summary>
        /// The memory layout of a model is known only for the model of the described meter.
        /// </summary>
        private XmlElement OpisModelu(int ID)
        {
            XmlDocument d = WczytajMiernik();
            if (d == null || ModelMiernika(d.DocumentElement) != ID) return null;
            return d.DocumentElement;
        }

        #endregion

        #region Operacje na mierniku

        /// <summary>
        /// Searches the port (or every port for "Auto") for a meter of the given model (0 - any).
        /// </summary>
        public void AutodetectMeter(int meterID, string port)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                List<string> porty = new List<string>();
                if (port == "Auto") porty.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                else porty.Add(port);

                XmlDocument d = WczytajMiernik();
                for (int i = 0; i < porty.Count; i++)
                {
                    w.ReportProgress(i * 100 / porty.Count, porty[i]);
                    Czekaj(w, ErrorID.CANCEL, 5);
                    if (d == null) continue;
                    XmlElement m = d.DocumentElement;
                    string portMiernika = m.GetAttribute("port");
                    if (portMiernika.Length > 0 && portMiernika != porty[i]) continue;
                    if (meterID != 0 && meterID != ModelMiernika(m)) continue;
                    e.Result = new object[] { new int[] { ModelMiernika(m) }, new string[] { porty[i] }, new string[] { m.GetAttribute("SN") } };
                    return;
                }
                throw new BladMiernika(ErrorID.NO_METER_FOUND);
            },
            delegate (int p, object stan) { if (SearchingPort != null) SearchingPort((string)stan); },
            delegate (object wynik)
            {
                object[] r = (object[])wynik;
                if (AutodetectionCompleted != null) AutodetectionCompleted((int[])r[0], (string[])r[1], (string[])r[2]);
            },
            delegate (ErrorID blad) { if (AutodetectionError != null) AutodetectionError(blad); },
            ErrorID.CANCEL);
        }

        /// <summary>
        /// Gives the last written cell of each bank (Memory) or of the logger (Logger).
        /// </summary>
        public void GetLastWrittenCells(int meterID, string port, string serialNumber, string pin, string storageType)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.METER_DONT_RESPOND);
                Czekaj(w, ErrorID.CANCEL, 5);
                List<int> ostatnie = new List<int>();
                if (storageType == "Logger")
                {
                    ostatnie.Add(OstatniaKomorka(m["logger"]));
                }
                else
                {
                    int start = Atrybut(m, "firstBank", 0);
                    int ile = Atrybut(m, "banks", 0);
                    XmlElement pamiec = m["memory"];
                    if (ile < 1) ostatnie.Add(OstatniaKomorka(pamiec));
                    for (int b = start; b < start + ile; b++)
                        ostatnie.Add(OstatniaKomorka(Bank(pamiec, b)));
                }
                e.Result = ostatnie.ToArray();
            },
            null,
            delegate (object wynik) { if (GetLastWrittenCellsCompleted != null) GetLastWrittenCellsCompleted((int[])wynik); },
            delegate (ErrorID blad) { if (GetLastWrittenCellsError != null) GetLastWrittenCellsError(blad); },
            ErrorID.CANCEL);
        }

        /// <summary>
        /// Reads the chosen cells into an XML file: a root with the model and serial number, the
        /// banks, and in them the cells with their results as the meter keeps them.
        /// </summary>
        public void FetchCellsToXmlFile(int meterID, string port, string serialNumber, string pin, string xmlFile,
            int[] banks, int[] cellFrom, int[] cellTo, string storageType)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.ERR_NO_METER);
                XmlDocument wynik = new XmlDocument();
                XmlElement root = wynik.CreateElement("data");
                root.SetAttribute("model", GetMeterNameFromID(ModelMiernika(m)));
                root.SetAttribute("SN", m.GetAttribute("SN"));
                wynik.AppendChild(root);

                int wszystkie = 0, gotowe = 0;
                for (int i = 0; i < banks.Length; i++) wszystkie += Math.Max(0, cellTo[i] - cellFrom[i] + 1);
                for (int i = 0; i < banks.Length; i++)
                {
                    XmlElement zrodlo;
                    XmlNode cel = root;
                    if (storageType == "Logger") zrodlo = m["logger"];
                    else
                    {
                        zrodlo = Bank(m["memory"], banks[i]);
                        if (zrodlo == null) zrodlo = m["memory"];
                        else
                        {
                            XmlElement bank = wynik.CreateElement("bank");
                            bank.SetAttribute("number", banks[i].ToString());
                            cel = root.AppendChild(bank);
                        }
                    }
                    for (int k = cellFrom[i]; k <= cellTo[i]; k++)
                    {
                        XmlNode komorka = zrodlo == null ? null : zrodlo.SelectSingleNode("cell[@number='" + k + "']");
                        gotowe++;
                        // Only written cells take transfer time.
                        Czekaj(w, ErrorID.ERR_BREAK, komorka == null ? 0 : 1);
                        if (komorka != null) cel.AppendChild(wynik.ImportNode(komorka, true));
                        if (gotowe * 100 / Math.Max(1, wszystkie) != (gotowe - 1) * 100 / Math.Max(1, wszystkie))
                            w.ReportProgress(gotowe * 100 / Math.Max(1, wszystkie));
                    }
                }
                wynik.Save(xmlFile);
            },
            delegate (int p, object stan) { if (FetchProgress != null) FetchProgress(p); },
            delegate (object wynik) { if (FetchCompleted != null) FetchCompleted(); },
            delegate (ErrorID blad) { if (FetchError != null) FetchError(blad); },
            ErrorID.ERR_BREAK);
        }

        /// <summary>
        /// Writes the meter's settings into an XML file.
        /// </summary>
        public void FetchSettingsToXmlFile(int meterID, string port, string serialNumber, string pin, string xmlFile)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.connectERROR);
                ZapiszUstawienia(w, m["settings"], xmlFile);
            },
            delegate (int p, object stan) { if (FetchProgress != null) FetchProgress(p); },
            delegate (object wynik) { if (FetchCompleted != null) FetchCompleted(); },
            delegate (ErrorID blad) { if (FetchError != null) FetchError(blad); },
            ErrorID.ERR_BREAK);
        }

        /// <summary>
        /// Writes the factory settings of a model into an XML file; they are known for the model of
        /// the described meter.
        /// </summary>
        public void FetchDefaultSettingsToXmlFile(int meterID, string xmlFile)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = OpisModelu(meterID);
                if (m == null || m["defaultSettings"] == null) throw new BladMiernika(ErrorID.COMMERROR);
                ZapiszUstawienia(w, m["defaultSettings"], xmlFile);
            },
            delegate (int p, object stan) { if (FetchProgress != null) FetchProgress(p); },
            delegate (object wynik) { if (FetchCompleted != null) FetchCompleted(); },
            delegate (ErrorID blad) { if (FetchError != null) FetchError(blad); },
            ErrorID.ERR_BREAK);
        }

        /// <summary>
        /// Stores the settings of an XML file (as written by FetchSettingsToXmlFile) in the meter.
        /// </summary>
        public void StoreSettingsInMeter(int meterID, string port, string serialNumber, string pin, string xmlFile)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.connectERROR);
                XmlDocument plik = new XmlDocument();
                try { plik.Load(xmlFile); }
                catch { throw new BladMiernika(ErrorID.storeRECORDFAIL); }
                XmlElement nowe = m.OwnerDocument.CreateElement("settings");
                nowe.InnerXml = plik.DocumentElement.InnerXml;
                if (m["settings"] != null) m.ReplaceChild(nowe, m["settings"]);
                else m.AppendChild(nowe);
                for (int i = 1; i <= 10; i++)
                {
                    Czekaj(w, ErrorID.ERR_BREAK, 5);
                    w.ReportProgress(i * 10);
                }
                ZapiszMiernik(m.OwnerDocument);
            },
            delegate (int p, object stan) { if (StoreProgress != null) StoreProgress(p); },
            delegate (object wynik) { if (StoreCompleted != null) StoreCompleted(); },
            delegate (ErrorID blad) { if (StoreError != null) StoreError(blad); },
            ErrorID.ERR_BREAK);
        }

        /// <summary>
        /// Reads the meter's clock as seconds since 1970-01-01 (local time). The meter keeps its
        /// clock as an offset in seconds from the computer's clock.
        /// </summary>
        public void ReadRTCTime(int meterID, string port, string serialNumber, string pin)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.connectERROR);
                e.Result = (Int64)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds + Atrybut(m, "clockOffset", 0);
            },
            null,
            delegate (object wynik) { if (ReadRTCTimeCompleted != null) ReadRTCTimeCompleted((Int64)wynik); },
            delegate (ErrorID blad) { if (ReadRTCTimeError != null) ReadRTCTimeError(blad); },
            ErrorID.ERR_BREAK);
        }

        public void WriteRTCTime(int meterID, string port, string serialNumber, string pin, int time)
        {
            Uruchom(delegate (BackgroundWorker w, DoWorkEventArgs e)
            {
                XmlElement m = Polacz(meterID, port, serialNumber, pin, ErrorID.connectERROR);
                Int64 teraz = (Int64)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
                m.SetAttribute("clockOffset", (time - teraz).ToString());
                ZapiszMiernik(m.OwnerDocument);
            },
            null,
            delegate (object wynik) { if (WriteRTCTimeCompleted != null) WriteRTCTimeCompleted(); },
            delegate (ErrorID blad) { if (WriteRTCTimeError != null) WriteRTCTimeError(blad); },
            ErrorID.ERR_BREAK);
        }

        /// <summary>
        /// Asks the running operation to stop; it ends with its own cancel error.
        /// </summary>
        public void CancelBackgroundWork()
        {
            if (_worker != null && _worker.IsBusy) _worker.CancelAsync();
        }

        #endregion

        #region Praca w tle

        private delegate void Praca(BackgroundWorker w, DoWorkEventArgs e);
        private delegate void Postep(int procent, object stan);
        private delegate void Koniec(object wynik);
        private delegate void Blad(ErrorID blad);

        private void Uruchom(Praca praca, Postep postep, Koniec koniec, Blad blad, ErrorID bladPrzerwania)
        {
            BackgroundWorker w = new BackgroundWorker();
            w.WorkerReportsProgress = true;
            w.WorkerSupportsCancellation = true;
            // Mono's WinForms context posts to the thread that made the first control, which need
            // not be the caller's: the worker's events are queued and a timer of the caller's
            // thread raises them there.
            ConcurrentQueue<Action> zdarzenia = new ConcurrentQueue<Action>();
            System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer();
            zegar.Interval = 10;
            zegar.Tick += delegate
            {
                Action zdarzenie;
                while (zdarzenia.TryDequeue(out zdarzenie)) zdarzenie();
            };
            w.DoWork += delegate (object s, DoWorkEventArgs e) { praca(w, e); };
            w.ProgressChanged += delegate (object s, ProgressChangedEventArgs e)
            {
                zdarzenia.Enqueue(delegate { if (postep != null) postep(e.ProgressPercentage, e.UserState); });
            };
            w.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
            {
                zdarzenia.Enqueue(delegate
                {
                    zegar.Dispose();
                    if (_worker == w) _worker = null;
                    if (e.Cancelled) blad(bladPrzerwania);
                    else if (e.Error is BladMiernika) blad(((BladMiernika)e.Error).Blad);
                    else if (e.Error != null) blad(ErrorID.COMMERROR);
                    else koniec(e.Result);
                });
            };
            _worker = w;
            SynchronizationContext kontekst = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                w.RunWorkerAsync();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(kontekst);
            }
            zegar.Start();
        }

        /// <summary>
        /// Waits like a transfer does and ends the work when a cancel was asked for.
        /// </summary>
        private static void Czekaj(BackgroundWorker w, ErrorID bladPrzerwania, int razy)
        {
            if (w.CancellationPending) throw new BladMiernika(bladPrzerwania);
            for (int i = 0; i < razy; i++)
            {
                Thread.Sleep(OpoznienieMs);
                if (w.CancellationPending) throw new BladMiernika(bladPrzerwania);
            }
        }

        #endregion

        #region Miernik opisany na tym komputerze

        private static XmlDocument WczytajMiernik()
        {
            string plik = Environment.GetEnvironmentVariable(ZmiennaMiernika);
            if (string.IsNullOrEmpty(plik) || !File.Exists(plik)) return null;
            XmlDocument d = new XmlDocument();
            d.Load(plik);
            return d.DocumentElement != null && d.DocumentElement.Name == "meter" ? d : null;
        }

        private static void ZapiszMiernik(XmlDocument d)
        {
            d.Save(Environment.GetEnvironmentVariable(ZmiennaMiernika));
        }

        /// <summary>
        /// Connects to the meter: it answers only on its port, as its model and, behind OR-1, to
        /// its serial number and PIN.
        /// </summary>
        private static XmlElement Polacz(int meterID, string port, string serialNumber, string pin, ErrorID bladBrakuMiernika)
        {
            Thread.Sleep(5 * OpoznienieMs);
            XmlDocument d = WczytajMiernik();
            XmlElement m = d == null ? null : d.DocumentElement;
            string sn = m == null ? "" : m.GetAttribute("SN");
            if (m == null
                || (m.GetAttribute("port").Length > 0 && port != null && port != m.GetAttribute("port"))
                || ModelMiernika(m) != meterID
                || (sn.Length > 0 && (serialNumber ?? sn) != sn)
                || (sn.Length > 0 && pin != null && pin != m.GetAttribute("PIN")))
            {
                // No answer: the meter is reported missing after the reply timeout.
                Thread.Sleep(25 * OpoznienieMs);
                throw new BladMiernika(bladBrakuMiernika);
            }
            return m;
        }

        private static int ModelMiernika(XmlElement m)
        {
            try { return (int)Enum.Parse(typeof(MeterModel), m.GetAttribute("model").Replace("-", null)); }
            catch { return (int)MeterModel.No; }
        }

        private static int Atrybut(XmlElement m, string nazwa, int domyslna)
        {
            int v;
            return int.TryParse(m.GetAttribute(nazwa), out v) ? v : domyslna;
        }

        private static XmlElement Bank(XmlElement pamiec, int numer)
        {
            return pamiec == null ? null : (XmlElement)pamiec.SelectSingleNode("bank[@number='" + numer + "']");
        }

        /// <summary>
        /// Highest cell number written in a bank or logger, 0 when empty.
        /// </summary>
        private static int OstatniaKomorka(XmlElement miejsce)
        {
            int ostatnia = 0;
            if (miejsce == null) return 0;
            foreach (XmlNode k in miejsce.SelectNodes("cell"))
            {
                int n;
                if (int.TryParse(((XmlElement)k).GetAttribute("number"), out n) && n > ostatnia) ostatnia = n;
            }
            return ostatnia;
        }

        private static void ZapiszUstawienia(BackgroundWorker w, XmlElement ustawienia, string xmlFile)
        {
            if (ustawienia == null) throw new BladMiernika(ErrorID.COMMERROR);
            XmlDocument plik = new XmlDocument();
            plik.AppendChild(plik.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = plik.CreateElement("settings");
            root.InnerXml = ustawienia.InnerXml;
            plik.AppendChild(root);
            for (int i = 1; i <= 10; i++)
            {
                Czekaj(w, ErrorID.ERR_BREAK, 5);
                w.ReportProgress(i * 10);
            }
            plik.Save(xmlFile);
        }

        #endregion
    }
}
