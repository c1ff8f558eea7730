/*
 * Every field is nullable, including Id. VecchioValore and NuovoValore are strings whatever the
 * type of the column named in NomeCampo.
 */
using System;

namespace CyleRel.Models;

public partial class TabellaLogIscrizioni
{
    public string Operazione { get; set; }

    public DateTime? DataOra { get; set; }

    public int? Id { get; set; }

    public int? IdGara { get; set; }

    public int? IdIscrizioneLive { get; set; }

    public string NomeCampo { get; set; }

    public string VecchioValore { get; set; }

    public string NuovoValore { get; set; }
}
