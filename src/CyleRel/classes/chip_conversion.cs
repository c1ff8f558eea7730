/*
 * Turns short chip codes into their long form and reads detection CSV files into rilevazioni
 * records. GetChipLong pads the code with the configured mask or looks it up in a conversion list
 * from the database. ImportCsvDetections feeds every parsed line into DataQueue and returns how
 * many it queued, while ShowCsvDetections parses the same layouts into a list for display without
 * queuing. Both pick the column layout from Settings.Default.tcp_protocol_type, log and skip any
 * line that throws, and report file-level failures through error_msg.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CyleRel.forms;
using CyleRel.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRel.classes
{
    public class chip_conversion
    {
        /// <summary>
        /// Returns the input unchanged unless a rule applies; the mask setting wins when both it
        /// and the conversion list are enabled. The list is requested from
        /// db_ralmetec.GetMaskedChipList on every call.
        /// </summary>
        public static async Task<string> GetChipLong(string shortChip)
        {
            string longChip = shortChip;
            if (Settings.Default.chip_mask_enable == true)
            {
                //trasformo mettendo la mask settata + zero fino a 24
                if (shortChip.Length + Settings.Default.chip_mask.Length <= 24)
                {
                    // Zeros fill the gap so the result is exactly 24 characters: a 4-character
                    // mask and a 6-character code get 14 zeros (4 + 14 + 6 = 24). If mask and code
                    // together exceed 24, the code is returned as is.
                    string zeri = new string('0', 24 - (shortChip.Length + Settings.Default.chip_mask.Length));
                    longChip = Settings.Default.chip_mask + zeri + shortChip;
                }
            }
            else if (Settings.Default.chip_use_conversion_list == true)
            {
                // uso il metodo classico con lista
                BindingList<forms.ChipConversion> _chip_convertion_list = await db_ralmetec.GetMaskedChipList();
                // Exact, case-sensitive match on Epc; a code missing from the list keeps its short
                // form.
                var record = _chip_convertion_list.FirstOrDefault(x => x.Epc == shortChip);
                if (record != null)
                {
                    longChip = record.EpcConverted;
                }
            }
            return longChip;
        }
        /// <summary>
        /// Returns the number of lines queued. A missing file returns 0 with error_msg left empty.
        /// When inserimento_manuale is true, the device field of every record is replaced by
        /// globals.man_det_string, globals.man_separator and tipo_rilevazione joined together.
        /// </summary>
        public static int ImportCsvDetections(string percorso_file, bool inserimento_manuale, int tipo_rilevazione, out string error_msg)
        {
            
            int i = 0;
            error_msg = "";
            try
            {
                if (!System.IO.File.Exists(percorso_file))
                {
                    Console.WriteLine("Il file non esiste.");
                    return 0;
                }

                using (StreamReader sr = new StreamReader(percorso_file))
                {
                    string? row;
                    // Each line is handled in its own try, so a bad line is logged and the rest of
                    // the file still loads. There is no header handling; a header line is dropped
                    // when its date column does not parse.
                    while ((row = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // The Impinj layout is always split on ';' in this method, whatever
                            // the file's real delimiter, and lines with fewer than 6 fields are
                            // ignored.
                            if (Settings.Default.tcp_protocol_type == (int)globals.RFID_TYPE.IMPINJ)
                            {
                                //CSV FORMAT -> Codice Chip; Orario-Impianto; Antenna; ID Dispositivo Rilevazione; Data YYYYMMDD; RSSI
                                //mediante questo codice è possibile caricare il file prodotto dalla procedura timeless (formattandolo prima)
                                if (row.Split(';').Length >= 6)
                                {
                                    string[] values = row.Split(';');
                                    if (values[0].Length > 0)
                                    {
                                        string nuova_data = "";
                                        DateTime nnuova_data;
                                        //formattazione data
                                        if (DateTime.TryParseExact(values[4], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out nnuova_data))
                                        {
                                            // Only a compact yyyyMMdd date is accepted, and a
                                            // failed parse skips the line without counting it. The
                                            // date is rewritten as yyyy-MM-dd and joined with the
                                            // time column before Convert.ToDateTime, which uses
                                            // the current culture and throws on a bad time,
                                            // landing in the per-line catch.
                                            nuova_data = nnuova_data.ToString("yyyy-MM-dd");
                                            DateTime rilev = Convert.ToDateTime(nuova_data + " " + values[1]);

                                            //creo il record
                                            db_ralmetec.rilevazioni rd = new db_ralmetec.rilevazioni();
                                            rd.codice_chip = values[0];
                                            rd.antenna = values[2];
                                            rd.orario_rilevazione = rilev;
                                            // RSSI is copied as text only in this layout; the
                                            // comma layout leaves it empty.
                                            rd.rssi = values[5];

                                            //nel mdoo import dei CSV in caso di inserimento manuale rilevazioni, qualsiasii dato sul campo ID del dispositivo
                                            //viene sovrascritto con il valore settato di inserimento manuale precedentemente in mnu_man_det_Click
                                            if (inserimento_manuale)
                                            {
                                                // For example, with man_det_string "MAN", separator
                                                // "_" and tipo_rilevazione 2, the device becomes
                                                // "MAN_2".
                                                rd.id_dispositivo = globals.man_det_string + globals.man_separator + tipo_rilevazione;
                                            }
                                            else
                                            {
                                                rd.id_dispositivo = values[3];
                                            }

                                            // The record is handed to DataQueue, so i counts lines
                                            // passed to the queue, not rows stored anywhere.
                                            DataQueue.Enqueue(rd);
                                            i = i + 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //CSV FORMAT -> Progressivo, Codice Chip, YYYYMMDD, Orario-Impianto, ID Dispositivo Rilevazione, Antenna
                                if (row.Split(',').Length >= 6)
                                {
                                    // Comma layout: column 0, the progressive number, is not read;
                                    // the chip is column 1 and the date is column 2.
                                    string[] values = row.Split(',');
                                    if (values[1].Length > 0)
                                    {
                                        string nuova_data = "";
                                        DateTime nnuova_data;
                                        //formattazione data
                                        if (DateTime.TryParseExact(values[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out nnuova_data))
                                        {
                                            nuova_data = nnuova_data.ToString("yyyy-MM-dd");
                                            // Same date handling as the Impinj branch: compact
                                            // yyyyMMdd only, then joined with the time in column
                                            // 3.
                                            DateTime rilev = Convert.ToDateTime(nuova_data + " " + values[3]);

                                            //creo il record
                                            db_ralmetec.rilevazioni rd = new db_ralmetec.rilevazioni();
                                            rd.codice_chip = values[1];
                                            rd.antenna = values[5];
                                            if (inserimento_manuale)
                                            {
                                                rd.id_dispositivo = globals.man_det_string + globals.man_separator + tipo_rilevazione;
                                            }
                                            else
                                            {
                                                rd.id_dispositivo = values[4];
                                            }
                                            rd.orario_rilevazione = rilev;
                                            rd.rssi = "";

                                            DataQueue.Enqueue(rd);
                                            i = i + 1;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs and moves on to the next line; the counter is not incremented
                            // for this line.
                            globals.log.Error("ImportCsvDetections line: " + ex.Message);
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                if (ex != null )
                {
                    // An I/O failure, such as a locked file, is reported with the localized
                    // resource message instead of the exception text. Lines already queued stay
                    // queued, and i still counts them.
                    error_msg = Properties.resource.msg_error_import_csv;
                }
            }
            catch (Exception ex)
            {
                // Any other file-level error passes its raw message to the caller.
                error_msg = ex.Message;
            }
            return i;
        }
        /// <summary>
        /// Parses the same two layouts as ImportCsvDetections into a list and returns it for
        /// preview. Nothing is queued, and the manual-insertion override is not applied. An empty
        /// list with an empty error_msg means either a missing file or no parsable line.
        /// </summary>
        public static BindingList<db_ralmetec.rilevazioni> ShowCsvDetections(string percorso_file, out string error_msg)
        {
            error_msg = "";
            BindingList<db_ralmetec.rilevazioni> _record_list = new BindingList<db_ralmetec.rilevazioni>();
            
            try
            {
                if (!System.IO.File.Exists(percorso_file))
                {
                    Console.WriteLine("Il file non esiste.");
                    return _record_list;
                }
                // auto recognize str delimiters
                char delimiter = globals.GetCsvDelimiter(percorso_file);
                // Unlike the import, both layouts split on the delimiter returned by
                // globals.GetCsvDelimiter rather than a fixed character.
                using (StreamReader sr = new StreamReader(percorso_file))
                {
                    string? row;
                    while ((row = sr.ReadLine()) != null)
                    {
                        try
                        {
                            if (Settings.Default.tcp_protocol_type == (int)globals.RFID_TYPE.IMPINJ)
                            {
                                //CSV FORMAT -> Codice Chip; Orario-Impianto; Antenna; ID Dispositivo Rilevazione; Data YYYYMMDD; RSSI

                                if (row.Split(delimiter).Length >= 6)
                                {
                                    string[] values = row.Split(delimiter);
                                    if (values[0].Length > 0)
                                    {
                                        string nuova_data = "";
                                        DateTime nnuova_data;
                                        //formattazione data
                                        if (DateTime.TryParseExact(values[4].Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out nnuova_data))
                                        {
                                            // Dashes were stripped before parsing, so both
                                            // yyyyMMdd and yyyy-MM-dd dates are accepted here.
                                            nuova_data = nnuova_data.ToString("yyyy-MM-dd");
                                            DateTime rilev = Convert.ToDateTime(nuova_data + " " + values[1]);

                                            //creo il record
                                            db_ralmetec.rilevazioni rd = new db_ralmetec.rilevazioni();
                                            rd.codice_chip = values[0];
                                            rd.antenna = values[2];
                                            rd.orario_rilevazione = rilev;
                                            rd.rssi = values[5];
                                            rd.id_dispositivo = values[3];
                                            _record_list.Add(rd);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //CSV FORMAT -> Progressivo, Codice Chip, YYYYMMDD, Orario-Impianto, ID Dispositivo Rilevazione, Antenna
                                if (row.Split(delimiter).Length >= 6)
                                {
                                    string[] values = row.Split(delimiter);
                                    if (values[1].Length > 0)
                                    {
                                        string nuova_data = "";
                                        DateTime nnuova_data;
                                        //formattazione data
                                        if (DateTime.TryParseExact(values[2].Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out nnuova_data))
                                        {
                                            // Same dash stripping for the comma layout's date in
                                            // column 2.
                                            nuova_data = nnuova_data.ToString("yyyy-MM-dd");
                                            DateTime rilev = Convert.ToDateTime(nuova_data + " " + values[3]);

                                            //creo il record
                                            db_ralmetec.rilevazioni rd = new db_ralmetec.rilevazioni();
                                            rd.codice_chip = values[1];
                                            rd.antenna = values[5];
                                            rd.id_dispositivo = values[4];
                                            rd.orario_rilevazione = rilev;
                                            rd.rssi = "";
                                            _record_list.Add(rd);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            globals.log.Error("ImportCsvDetections line: " + ex.Message);
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                if (ex != null)
                {
                    // Same error mapping as the import: the resource message for I/O errors and
                    // the raw text otherwise. Records parsed before the failure are still
                    // returned.
                    error_msg = Properties.resource.msg_error_import_csv;
                }
            }
            catch (Exception ex)
            {
                error_msg = ex.Message;
            }
            return _record_list;
        }
  
    }
}
