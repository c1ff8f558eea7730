/*
 * Keeps track of which schema migrations have run and applies the rest in list order.
 * MigrationManager opens the connection, makes sure the _migrationhistory table exists, and reads
 * every recorded name. Then, for each listed migration whose Name is not recorded, it calls Up and
 * inserts a history row. Each Migration subclass supplies a Name and an Up that works on the
 * already open connection.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CyleRel
{
    public abstract class Migration
    {
        public abstract string Name { get; }
        public abstract void Up(NpgsqlConnection connection);
    }


    public class MigrationManager
    {
        private readonly NpgsqlConnection _connection;
        private readonly List<Migration> _migrations;

        public MigrationManager(NpgsqlConnection connection)
        {
            _connection = connection;
            // Entries run in this order, so a migration that relies on another's columns must come
            // after it.
            _migrations = new List<Migration>
            {
                new TipiCampiExtra20240818(),
                new GareCampionatoAddPercorso160020250113(),
                new _1066_20250210_IdCircuitSubscription(),
                new global::_1066_20250210_IdCircuitSubscription(),
                new MigrationTessere110020250306(),
                new global::MigrationTessere110020250306(),
                new _1101_20250312_idCircuitDescription(),
                new _1103_20250318_RilevazioniPettorale(),
                new _1104_20250325_UnitaMisuraIntermedi()
            };
        }

        public void ApplyMigrations()
        {
            _connection.Open();

            using (var command = new NpgsqlCommand(@"
            CREATE TABLE IF NOT EXISTS _migrationhistory (
                MigrationId SERIAL PRIMARY KEY,
                MigrationName VARCHAR(255) NOT NULL,
                AppliedOn TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
            );
        ", _connection))
            {
                command.ExecuteNonQuery();
            }

            var appliedMigrations = new List<string>();
            using (var command = new NpgsqlCommand("SELECT MigrationName FROM _migrationhistory", _connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    appliedMigrations.Add(reader.GetString(0));
                }
            }


            // Matching is by exact Name string, so only names missing from the history run.
            foreach (var migration in _migrations.Where(m => !appliedMigrations.Contains(m.Name)))
            {
                // The history row is written only after Up returns, so a migration that throws is
                // not recorded and is attempted again on the next call.
                migration.Up(_connection);

                using (var command = new NpgsqlCommand("INSERT INTO _migrationhistory (MigrationName) VALUES (@name)", _connection))
                {
                    command.Parameters.AddWithValue("@name", migration.Name);
                    command.ExecuteNonQuery();
                }
            }

            _connection.Close();
        }



    }
}
