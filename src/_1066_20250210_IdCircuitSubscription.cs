/*
 * Migration that adds id_circuit_subscription (INTEGER, default 0) to public.iscrizioni. It skips
 * any listed column that already exists, so Up can run repeatedly. Down drops the column with IF
 * EXISTS.
 */
using System.Collections.Generic;

using CyleRel;
using Npgsql;
using System.Transactions;

#region Migrations

public class _1066_20250210_IdCircuitSubscription : Migration
{
    public override string Name => nameof(_1066_20250210_IdCircuitSubscription);

    public override void Up(NpgsqlConnection connection)
    {
        using var command = new NpgsqlCommand();
        command.Connection = connection;

        // Colonne da aggiungere alla tabella iscrizioni
        var columnsToAdd = new Dictionary<string, string>
    {
        { "id_circuit_subscription", "INTEGER DEFAULT 0" },
    };

        // Names and types are spliced into the SQL text because PostgreSQL cannot take identifiers
        // or types as parameters. One command object is reused for each ALTER.
        foreach (var column in columnsToAdd)
        {
            string columnName = column.Key;
            string dataType = column.Value;

            if (!ColumnExists(connection, "iscrizioni", columnName))
            {
                command.CommandText = $@"
                ALTER TABLE public.iscrizioni 
                ADD COLUMN {columnName} {dataType}; ";
                command.ExecuteNonQuery();
            }
        }
    }

    public void Down(NpgsqlConnection connection)
    {
        using var command = new NpgsqlCommand();
        command.Connection = connection;

        command.CommandText = @"
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS id_circuit_subscription;
    ";
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Parameterized lookup in information_schema.columns with no schema filter. A table named
    /// iscrizioni in any schema satisfies it, while the ALTER always targets public.
    /// </summary>
    private bool ColumnExists(NpgsqlConnection connection, string tableName, string columnName)
    {
        using var command = new NpgsqlCommand();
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

#endregion Migrations
