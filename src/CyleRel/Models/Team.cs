/*
 * Flat row; Iscrizioni and Tesseramenti repeat CodiceTeam and NomeTeam as plain strings, not
 * links.
 */
namespace CyleRel.Models;

public partial class Team
{
    public int Id { get; set; }

    public string Varie { get; set; }

    public string Ente { get; set; }

    public string CodiceTeam { get; set; }

    public string NomeTeam { get; set; }
}
