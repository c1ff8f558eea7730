-- CyleRel database schema. database_creator runs this whole file as one command on every
-- database it prepares, so every statement here can run again on an existing database.
-- Columns that a migration adds (MigrationManager) are not here: the migrations add them.
-- db_ralmetec.ParseSqlFile reads the CREATE TABLE IF NOT EXISTS blocks: one column per line,
-- each block closed by ");" on its own line.

DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tipi_campi') THEN
        CREATE TYPE tipi_campi AS ENUM ('checkbox', 'text', 'integer', 'array');
    END IF;
END
$$;

CREATE TABLE IF NOT EXISTS gare (
    id SERIAL PRIMARY KEY,
    nome_gara TEXT,
    data_gara TIMESTAMP,
    luogo TEXT,
    disciplina TEXT,
    descrizione TEXT,
    id_gara_live INTEGER DEFAULT 0,
    organizzazione TEXT,
    live_link_edit TEXT,
    live_link_public TEXT,
    live_link_risultati TEXT
);

CREATE TABLE IF NOT EXISTS percorsi (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    nome TEXT,
    descrizione TEXT,
    lunghezza INTEGER DEFAULT 0,
    num_giri INTEGER DEFAULT 0,
    gun_start TIMESTAMP,
    id_percorso_live INTEGER DEFAULT 0,
    misura_velocita INTEGER DEFAULT 0,
    bandiera_scacchi BOOLEAN DEFAULT false,
    durata_massima INTEGER DEFAULT 0,
    tipo_percorso INTEGER DEFAULT 0,
    en_associa_per_intermedio BOOLEAN DEFAULT false,
    n_intermedi_associazione INTEGER DEFAULT 0,
    en_associa_per_pettorale BOOLEAN DEFAULT false,
    da_pettorale INTEGER DEFAULT 0,
    a_pettorale INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS punti_rilevazione_intermedi (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    descrizione TEXT,
    lunghezza_percorso INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dispositivi (
    id SERIAL PRIMARY KEY,
    id_dispositivo TEXT DEFAULT '',
    tipologia TEXT DEFAULT '',
    indirizzo_ip TEXT DEFAULT '',
    porta_tcp_ascolto INTEGER DEFAULT 20000,
    porta_tcp_comandi INTEGER DEFAULT 20001,
    num_antenne INTEGER DEFAULT 0,
    etichetta TEXT DEFAULT '',
    id_cloud TEXT DEFAULT '',
    versione_fw TEXT DEFAULT '',
    tipo_rilevazione INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS chip_mask (
    epc TEXT PRIMARY KEY,
    epc_masked TEXT
);

CREATE TABLE IF NOT EXISTS categorie (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_gara_live INTEGER DEFAULT 0,
    id_categoria_live INTEGER DEFAULT 0,
    categoria TEXT,
    descrizione TEXT,
    ente TEXT,
    anno_min INTEGER DEFAULT 0,
    anno_max INTEGER DEFAULT 0,
    sesso TEXT,
    anno_nascita_min INTEGER DEFAULT 0,
    anno_nascita_max INTEGER DEFAULT 0,
    per_eta BOOLEAN DEFAULT false
);

CREATE TABLE IF NOT EXISTS categorie_generali (
    id SERIAL PRIMARY KEY,
    id_gara_live INTEGER DEFAULT 0,
    id_categoria_live INTEGER DEFAULT 0,
    categoria TEXT,
    descrizione TEXT,
    ente TEXT,
    anno_min INTEGER DEFAULT 0,
    anno_max INTEGER DEFAULT 0,
    sesso TEXT,
    anno_nascita_min INTEGER DEFAULT 0,
    anno_nascita_max INTEGER DEFAULT 0,
    per_eta BOOLEAN DEFAULT false
);

CREATE TABLE IF NOT EXISTS team (
    id SERIAL PRIMARY KEY,
    varie TEXT,
    ente TEXT,
    codice_team TEXT,
    nome_team TEXT
);

CREATE TABLE IF NOT EXISTS tesseramenti (
    id SERIAL PRIMARY KEY,
    id_live INTEGER DEFAULT 0,
    ente TEXT,
    n_tessera TEXT,
    cognome TEXT,
    nome TEXT,
    sesso TEXT,
    data_nascita DATE,
    luogo_nascita TEXT,
    cf TEXT,
    sigla_categoria TEXT,
    categoria TEXT,
    codice_team TEXT,
    nome_team TEXT,
    indirizzo TEXT,
    cap TEXT,
    luogo_residenza TEXT,
    indirizzo_residenza TEXT,
    nazionalita TEXT,
    regione TEXT,
    telefono TEXT,
    email TEXT,
    data_tesseramento DATE,
    data_scadenza DATE,
    inserted_at TIMESTAMP DEFAULT now(),
    updated_at TIMESTAMP DEFAULT now()
);

CREATE TABLE IF NOT EXISTS live_monitor_eventi (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    link TEXT,
    abilitato BOOLEAN DEFAULT false
);

CREATE TABLE IF NOT EXISTS iscrizioni (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER NOT NULL DEFAULT 0,
    id_iscrizione_live INTEGER,
    pettorale TEXT,
    codice_chip TEXT,
    data_nascita DATE,
    codice_team TEXT,
    nome_team TEXT,
    categoria TEXT,
    codice_tessera TEXT,
    codice_fiscale TEXT,
    tipo_pagamento TEXT,
    pagato BOOLEAN DEFAULT false,
    stato_certificato INTEGER DEFAULT 0,
    stato_tessera INTEGER DEFAULT 0,
    real_time_start TIMESTAMP,
    stato_gara TEXT,
    ente TEXT,
    nazionalita TEXT,
    spunta BOOLEAN DEFAULT false,
    ora_spunta TIMESTAMP,
    nome TEXT,
    cognome TEXT,
    sesso TEXT,
    posizione INTEGER DEFAULT 0,
    posizione_categoria INTEGER DEFAULT 0,
    posizione_sesso INTEGER DEFAULT 0,
    tempo_totale TEXT,
    media TEXT,
    n_giri INTEGER DEFAULT 0,
    tempo_real_time TEXT,
    distacco TEXT,
    id_user_live INTEGER,
    email TEXT,
    numero_ordine INTEGER DEFAULT 0,
    is_inserimento_manuale BOOLEAN DEFAULT false,
    quota_iscrizione INTEGER DEFAULT 0,
    punti INTEGER DEFAULT 0,
    categoria_override TEXT,
    penalita INTEGER DEFAULT 0,
    posizione_team INTEGER DEFAULT 0,
    gun_start TIMESTAMP,
    n_ondata INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS rilevazioni (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    id_atleta INTEGER DEFAULT 0,
    id_dispositivo TEXT,
    etichetta_dispositivo TEXT,
    antenna TEXT,
    orario_rilevazione TIMESTAMP NOT NULL,
    codice_chip TEXT,
    rssi TEXT
);

CREATE TABLE IF NOT EXISTS rilevazioni_intermedi (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    intermedio INTEGER DEFAULT 0,
    id_atleta INTEGER DEFAULT 0,
    id_dispositivo TEXT,
    etichetta_dispositivo TEXT,
    antenna TEXT,
    orario_rilevazione TIMESTAMP NOT NULL,
    codice_chip TEXT
);

CREATE TABLE IF NOT EXISTS rilevazioni_controlli (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    controllo INTEGER DEFAULT 0,
    id_atleta INTEGER DEFAULT 0,
    codice_chip TEXT,
    id_dispositivo TEXT,
    etichetta_dispositivo TEXT,
    antenna TEXT,
    orario_rilevazione TIMESTAMP NOT NULL
);

CREATE TABLE IF NOT EXISTS ondate (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    num_ondata INTEGER DEFAULT 0,
    start_time_ondate TIMESTAMP,
    partita BOOLEAN DEFAULT false
);

CREATE TABLE IF NOT EXISTS quote_iscrizione (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_race_subscription_tax INTEGER DEFAULT 0,
    id_race_live INTEGER DEFAULT 0,
    race_subscription_tax_description TEXT,
    id_race_category INTEGER DEFAULT 0,
    id_race_route INTEGER DEFAULT 0,
    race_subscription_tax_price DOUBLE PRECISION DEFAULT 0,
    race_subscription_tax_end_date TEXT,
    race_subscription_tax_max_subscribers INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS campionati (
    id SERIAL PRIMARY KEY,
    id_live INTEGER DEFAULT 0,
    nome TEXT,
    descrizione TEXT,
    disciplina TEXT,
    associa_nome BOOLEAN DEFAULT false,
    associa_cognome BOOLEAN DEFAULT false,
    associa_cf BOOLEAN DEFAULT false,
    associa_pettorale BOOLEAN DEFAULT false,
    associa_chip BOOLEAN DEFAULT false,
    data_creazione TIMESTAMP DEFAULT now(),
    data_inizio TIMESTAMP,
    live_link_edit TEXT,
    live_link_public TEXT,
    live_link_risultati TEXT,
    id_percorso_live INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS gare_campionati (
    id SERIAL PRIMARY KEY,
    id_campionato INTEGER NOT NULL REFERENCES campionati(id) ON DELETE CASCADE,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS tessere (
    id SERIAL PRIMARY KEY,
    id_iscrizione INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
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
    data_verifica TIMESTAMP DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS iscrizioni_gara_campi_extra_definizioni (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER DEFAULT 0,
    nome_campo TEXT,
    tipo_campo TEXT[],
    id_campo_extra_live INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS iscrizioni_gara_campi_extra_valori (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_iscrizione INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE,
    id_campo_extra INTEGER NOT NULL,
    valore_campo TEXT
);

CREATE TABLE IF NOT EXISTS campi_extra_valori (
    id SERIAL PRIMARY KEY,
    id_campo_extra INTEGER NOT NULL REFERENCES iscrizioni_gara_campi_extra_definizioni(id) ON DELETE CASCADE,
    valore_campo TEXT
);

CREATE TABLE IF NOT EXISTS categorie_condizioni (
    id SERIAL PRIMARY KEY,
    id_categoria INTEGER NOT NULL REFERENCES categorie(id) ON DELETE CASCADE,
    id_campo_extra INTEGER NOT NULL,
    valore_campo TEXT
);

CREATE TABLE IF NOT EXISTS categorie_secondarie_iscrizioni (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_iscrizione INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE,
    categoria TEXT,
    categoria_override TEXT
);

CREATE TABLE IF NOT EXISTS punteggi (
    posizione INTEGER,
    punti INTEGER,
    tipo_punteggio INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tabella_log_iscrizioni (
    operazione VARCHAR(50),
    data_ora TIMESTAMP DEFAULT now(),
    id INTEGER,
    id_gara INTEGER,
    id_iscrizione_live INTEGER,
    nome_campo TEXT,
    vecchio_valore TEXT,
    nuovo_valore TEXT
);

CREATE TABLE IF NOT EXISTS chip_secondari (
    id SERIAL PRIMARY KEY,
    id_iscritto INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE,
    codice_chip TEXT
);

CREATE TABLE IF NOT EXISTS chip_personali (
    id SERIAL PRIMARY KEY,
    id_live INTEGER DEFAULT 0,
    id_user_live INTEGER DEFAULT 0,
    codice_chip TEXT,
    codice_chip_corto TEXT,
    data_attivazione TIMESTAMP,
    data_rinnovo TIMESTAMP,
    durata_mesi INTEGER DEFAULT 0,
    note TEXT
);

CREATE TABLE IF NOT EXISTS classifiche (
    id SERIAL PRIMARY KEY,
    id_gara INTEGER NOT NULL REFERENCES gare(id) ON DELETE CASCADE,
    id_percorso INTEGER NOT NULL REFERENCES percorsi(id) ON DELETE CASCADE,
    id_atleta INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE,
    posizione INTEGER DEFAULT 0,
    posizione_categoria INTEGER DEFAULT 0,
    posizione_sesso INTEGER DEFAULT 0,
    tempo_totale TEXT,
    media TEXT,
    n_giri INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS discipline (
    id BIGINT,
    disciplina TEXT
);

CREATE TABLE IF NOT EXISTS modifiche_iscrizioni_live (
    id_atleta INTEGER NOT NULL REFERENCES iscrizioni(id) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS rilevazioni_test (
    id BIGSERIAL,
    epc TEXT,
    time_tag TEXT,
    antenna TEXT,
    data_tag TEXT,
    rssi TEXT,
    id_dispositivo TEXT PRIMARY KEY
);

CREATE INDEX IF NOT EXISTS idx_iscrizioni_id_gara ON iscrizioni(id_gara);
CREATE INDEX IF NOT EXISTS idx_rilevazioni_id_gara ON rilevazioni(id_gara);
CREATE INDEX IF NOT EXISTS idx_rilevazioni_intermedi_id_gara ON rilevazioni_intermedi(id_gara);
CREATE INDEX IF NOT EXISTS idx_rilevazioni_controlli_id_gara ON rilevazioni_controlli(id_gara);
CREATE INDEX IF NOT EXISTS idx_tessere_id_iscrizione ON tessere(id_iscrizione);
CREATE INDEX IF NOT EXISTS idx_tessere_id_gara ON tessere(id_gara);
CREATE INDEX IF NOT EXISTS idx_tessere_iscrizione_gara ON tessere(id_iscrizione, id_gara);
CREATE INDEX IF NOT EXISTS idx_tessere_tessera ON tessere(tessera);
CREATE INDEX IF NOT EXISTS idx_tabella_log_iscrizioni_id_gara ON tabella_log_iscrizioni(id_gara);

-- Change log of the registrations: one row per insert or delete, and one row per changed
-- column on update. db_ralmetec.AbilitaDisabilitaTriggerLog switches the trigger on and off.
CREATE OR REPLACE FUNCTION log_subscriptions() RETURNS trigger
LANGUAGE plpgsql AS $$
DECLARE
    campo TEXT;
    vecchio JSONB;
    nuovo JSONB;
BEGIN
    IF TG_OP = 'INSERT' THEN
        INSERT INTO tabella_log_iscrizioni (operazione, data_ora, id, id_gara, id_iscrizione_live)
        VALUES (TG_OP, now(), NEW.id, NEW.id_gara, NEW.id_iscrizione_live);
        RETURN NEW;
    ELSIF TG_OP = 'DELETE' THEN
        INSERT INTO tabella_log_iscrizioni (operazione, data_ora, id, id_gara, id_iscrizione_live)
        VALUES (TG_OP, now(), OLD.id, OLD.id_gara, OLD.id_iscrizione_live);
        RETURN OLD;
    END IF;
    vecchio := to_jsonb(OLD);
    nuovo := to_jsonb(NEW);
    FOR campo IN SELECT jsonb_object_keys(nuovo) LOOP
        IF vecchio -> campo IS DISTINCT FROM nuovo -> campo THEN
            INSERT INTO tabella_log_iscrizioni (operazione, data_ora, id, id_gara, id_iscrizione_live, nome_campo, vecchio_valore, nuovo_valore)
            VALUES (TG_OP, now(), NEW.id, NEW.id_gara, NEW.id_iscrizione_live, campo, vecchio ->> campo, nuovo ->> campo);
        END IF;
    END LOOP;
    RETURN NEW;
END
$$;

DROP TRIGGER IF EXISTS log_subscriptions ON iscrizioni;
CREATE TRIGGER log_subscriptions
    AFTER INSERT OR UPDATE OR DELETE ON iscrizioni
    FOR EACH ROW EXECUTE FUNCTION log_subscriptions();
