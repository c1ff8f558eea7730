/*
 * Standalone row with no navigation properties; apart from Id, InsertedAt and UpdatedAt, every
 * field is nullable, so any of them may be absent.
 */
using System;

namespace CyleRel.Models;

public partial class Tesseramenti
{
    public int Id { get; set; }

    public int? IdLive { get; set; }

    public string Ente { get; set; }

    public string NTessera { get; set; }

    public string Cognome { get; set; }

    public string Nome { get; set; }

    public string Sesso { get; set; }

    /// <summary>
    /// DateOnly holds the day with no time part, the same type Iscrizioni uses for DataNascita.
    /// </summary>
    public DateOnly? DataNascita { get; set; }

    public string LuogoNascita { get; set; }

    public string Cf { get; set; }

    public string SiglaCategoria { get; set; }

    public string Categoria { get; set; }

    public string CodiceTeam { get; set; }

    public string NomeTeam { get; set; }

    public string Indirizzo { get; set; }

    public string Cap { get; set; }

    public string LuogoResidenza { get; set; }

    public string IndirizzoResidenza { get; set; }

    public string Nazionalita { get; set; }

    public string Regione { get; set; }

    public string Telefono { get; set; }

    public string Email { get; set; }

    public DateOnly? DataTesseramento { get; set; }

    public DateOnly? DataScadenza { get; set; }

    /// <summary>
    /// Not nullable, so an instance never set explicitly carries DateTime.MinValue in both
    /// timestamps.
    /// </summary>
    public DateTime InsertedAt { get; set; }

    public DateTime UpdatedAt { get; set; }
}
