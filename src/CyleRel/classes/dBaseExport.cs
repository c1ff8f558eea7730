/*
 * Exports the rows in an SfDataGrid's current view to a dBASE file with a fixed 21-field result
 * layout. Race-wide values come from the gare object, while per-athlete values are read by
 * property name from each row's data object through reflection. ExportToDbf returns true after
 * writing the file, or logs any exception and returns false.
 */
using dBASE.NET;
using Syncfusion.WinForms.DataGrid;

namespace CyleRel.classes
{
    public class dBaseExport
    {
        /// <summary>
        /// Holds a grid column name, the DBF field it maps to, that field's type and length, and
        /// decimals, which default to 0.
        /// </summary>
        public class DbfFieldMapping
        {
            public string GridColumn { get; set; }
            public string DbfField { get; set; }
            public DbfFieldType FieldType { get; set; }
            public byte Length { get; set; }
            public byte Decimals { get; set; } = 0;
        }

        public bool ExportToDbf(SfDataGrid dataGrid, string filePath, CyleRel.classes.db_ralmetec.gare GARA)
        {
            try
            {
                // The Data indexes set below follow the order in which these fields are added, so
                // inserting or reordering a field shifts every index after it.
                var dbf = new Dbf();


                // Add fields with proper names and lengths
                dbf.Fields.Add(new DbfField("NUM_PRO", DbfFieldType.Numeric, 5, 0));
                dbf.Fields.Add(new DbfField("TIP_REC", DbfFieldType.Character, 1, 0));
                dbf.Fields.Add(new DbfField("IO_DOOR", DbfFieldType.Character, 1, 0));
                dbf.Fields.Add(new DbfField("GARA", DbfFieldType.Character, 6, 0));
                dbf.Fields.Add(new DbfField("TESTO", DbfFieldType.Character, 75, 0));
                dbf.Fields.Add(new DbfField("CATEG", DbfFieldType.Character, 4, 0));
                dbf.Fields.Add(new DbfField("NUM_TES", DbfFieldType.Character, 8, 0));
                dbf.Fields.Add(new DbfField("COD_REG", DbfFieldType.Character, 3, 0));
                dbf.Fields.Add(new DbfField("SET_AFF", DbfFieldType.Character, 2, 0));
                dbf.Fields.Add(new DbfField("COD_SOC", DbfFieldType.Character, 5, 0));
                dbf.Fields.Add(new DbfField("COD_MAN", DbfFieldType.Character, 15, 0));
                dbf.Fields.Add(new DbfField("LUOGO", DbfFieldType.Character, 20, 0));
                dbf.Fields.Add(new DbfField("DATA_PRES", DbfFieldType.Date, 8, 0));
                dbf.Fields.Add(new DbfField("TIP_TUR", DbfFieldType.Character, 2, 0));
                dbf.Fields.Add(new DbfField("NUM_TUR", DbfFieldType.Numeric, 2, 0));
                dbf.Fields.Add(new DbfField("VEL_VEN", DbfFieldType.Character, 5, 0));
                dbf.Fields.Add(new DbfField("CRONO", DbfFieldType.Character, 1, 0));
                dbf.Fields.Add(new DbfField("PIAZ", DbfFieldType.Numeric, 5, 0));
                dbf.Fields.Add(new DbfField("RIS_CAR", DbfFieldType.Character, 10, 0));
                dbf.Fields.Add(new DbfField("PUNTEG", DbfFieldType.Character, 4, 0));
                dbf.Fields.Add(new DbfField("FILE_2007", DbfFieldType.Character, 1, 0));

                // Write records
                foreach (var recordEntry in dataGrid.View.Records)
                {
                    // Create new record
                    var record = dbf.CreateRecord();

                    // Set field values
                    record.Data[0] = GetValue<int>(recordEntry.Data, "posizione")*10;
                    // Index 0 (NUM_PRO) holds the position times ten, e.g. position 3 gives 30,
                    // and a non-numeric position gives 0. The literal codes here and below fill
                    // fixed fields of the layout.
                    record.Data[1] = "R";
                    record.Data[2] = "O";
                    record.Data[3] = GARA.id.ToString();
                    // A missing name part reads as null and concatenates as empty text, so Trim
                    // removes the stray space when only the surname is set.
                    record.Data[4] = (GetValue<string>(recordEntry.Data, "cognome") + " " + GetValue<string>(recordEntry.Data, "nome")).Trim();
                    record.Data[5] = GetValue<string>(recordEntry.Data, "categoria");
                    record.Data[6] = GetValue<string>(recordEntry.Data, "codice_tessera");
                    record.Data[7] = "";
                    record.Data[8] = "";
                    record.Data[9] = GetValue<string>(recordEntry.Data, "codice_team");
                    record.Data[10] = "";
                    record.Data[11] = GARA.luogo;
                    record.Data[12] = GARA.data_gara;
                    record.Data[13] = "SU";
                    // Lap count goes into the 2-digit NUM_TUR field; GetValue turns a non-numeric
                    // value into 0.
                    record.Data[14] = GetValue<int>(recordEntry.Data, "n_giri");
                    record.Data[15] = "";
                    record.Data[16] = "E";
                    record.Data[17] = GetValue<int>(recordEntry.Data, "posizione");
                    // The total time text is reformatted by globals.ConvertTimeFormatDbf for the
                    // 10-character RIS_CAR field.
                    record.Data[18] = globals.ConvertTimeFormatDbf(GetValue<string>(recordEntry.Data, "tempo_totale"));
                    record.Data[19] = 0;
                    record.Data[20] = "";

                }

                // Save file
                dbf.Write(filePath, DbfVersion.Unknown);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a cast error from GetValue, is logged and reported as
                // false.
                globals.log.Error("export dbf: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a public property by name through reflection. A null object, an unknown property
        /// or a null value all give default(T): null for string, 0 for int. For int the value's
        /// text is parsed, so "12" gives 12 and "DNF" gives 0. Any other T is a plain cast, which
        /// throws InvalidCastException when the runtime type differs.
        /// </summary>
        private T GetValue<T>(object obj, string propertyName)
        {
            var value = obj?.GetType().GetProperty(propertyName)?.GetValue(obj);
            if (value == null) return default(T);

            // Special handling for int to return 0 when value is not a number
            if (typeof(T) == typeof(int))
            {
                int valuee;
                return (T)(object)(int.TryParse(value.ToString(), out valuee) ? valuee : 0);
            }

            return (T)value;
        }
    }
}
