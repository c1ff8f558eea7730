/*
 * Schema migration that adds the public.tessere table, whose rows are tied to a subscription and a
 * race through foreign keys, along with four lookup indexes. Up sends all the CREATE statements as
 * one batch, each with IF NOT EXISTS, so a second run leaves the existing table and indexes as
 * they are. Down drops the table again.
 */
using System;
using System.Windows.Forms;
using CyleRel;
using Npgsql;

public class MigrationTessere110020250306 : Migration
{
    public override string Name => nameof(MigrationTessere110020250306);

    public override void Up(NpgsqlConnection connection)
    {
        using (var command = new NpgsqlCommand())
        {
            command.Connection = connection;

            // Any error from the batch is caught and printed, so Up returns normally even when the
            // table was not created.
            try
            {
                // Crea la tabella tessere
                command.CommandText = @"
                    CREATE TABLE IF NOT EXISTS public.tessere (
                        id SERIAL PRIMARY KEY,
                        id_iscrizione INTEGER NOT NULL,
                        id_gara INTEGER NOT NULL,
                        data_emissione VARCHAR(50),
                        tessera VARCHAR(50),
                        cognome VARCHAR(100),
                        nome VARCHAR(100),
                        nascita VARCHAR(50),
                        categoria VARCHAR(50),
                        societa VARCHAR(200),
                        scadenza VARCHAR(50),
                        tipo_card VARCHAR(50),
                        cod_conv VARCHAR(50),
                        tipo_db VARCHAR(20),
                        data_verifica TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
                        CONSTRAINT fk_iscrizione 
                            FOREIGN KEY(id_iscrizione) 
                            REFERENCES public.iscrizioni(id) 
                            ON DELETE CASCADE,
                        CONSTRAINT fk_gara 
                            FOREIGN KEY(id_gara) 
                            REFERENCES public.gare(id) 
                            ON DELETE CASCADE
                    );
                    
                    -- Crea indice per migliorare le performance delle ricerche per id_iscrizione
                    CREATE INDEX IF NOT EXISTS idx_tessere_id_iscrizione ON public.tessere(id_iscrizione);
                    
                    -- Crea indice per migliorare le performance delle ricerche per id_gara
                    CREATE INDEX IF NOT EXISTS idx_tessere_id_gara ON public.tessere(id_gara);
                    
                    -- Crea indice composito per ricerche combinate di iscrizione e gara
                    CREATE INDEX IF NOT EXISTS idx_tessere_iscrizione_gara ON public.tessere(id_iscrizione, id_gara);
                    
                    -- Crea indice per migliorare le performance delle ricerche per tessera
                    CREATE INDEX IF NOT EXISTS idx_tessere_tessera ON public.tessere(tessera);
                    ";
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Errore durante la migrazione: {ex.Message}");
            }
        }
    }

    /// <summary>
    /// CASCADE also drops objects that depend on tessere, such as views or foreign keys in other
    /// tables. The table's indexes go with it. Errors here are not caught.
    /// </summary>
    public void Down(NpgsqlConnection connection)
    {
        using (var command = new NpgsqlCommand())
        {
            command.Connection = connection;
            command.CommandText = @"
            DROP TABLE IF EXISTS public.tessere CASCADE;
        ";
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Checks information_schema for the column, passing the table and column names as parameters.
    /// There is no schema filter, so a matching table in any schema counts. EXISTS returns one
    /// boolean, which ExecuteScalar yields.
    /// </summary>
    private bool ColumnExists(NpgsqlConnection connection, string tableName, string columnName)
    {
        using (var command = new NpgsqlCommand())
        {
            command.Connection = connection;
            command.CommandText = @"
        SELECT EXISTS (
            SELECT 1 
            FROM information_schema.columns 
            WHERE table_name = @tableName 
            AND column_name = @columnName
        );";
            command.Parameters.AddWithValue("tableName", tableName);
            command.Parameters.AddWithValue("columnName", columnName);

            return (bool)command.ExecuteScalar();
        }
    }
}
