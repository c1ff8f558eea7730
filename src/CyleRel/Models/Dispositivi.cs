namespace CyleRel.Models;

/// <summary>
/// Tabella di definizione di dispositivi lettori che sono stati registrati sul cloud con una chiave di accesso specifica, rappresenta l'inventario del sistema lato client
/// </summary>
public partial class Dispositivi
{
    /// <summary>
    /// Local key of the reader row; the reader's own code is held in IdDispositivo and its cloud
    /// code in IdCloud.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Initialised to null although the property is meant to be required, so a new instance starts
    /// empty until it is filled.
    /// </summary>
    public string IdDispositivo { get; set; } = null;

    public string Tipologia { get; set; } = null;

    public string IndirizzoIp { get; set; } = null;

    /// <summary>
    /// Porta tcip di ascolto letture dal dispositivo
    /// </summary>
    public int PortaTcpAscolto { get; set; }

    /// <summary>
    /// Porta Tcp dove inviare comandi al dispositivo
    /// </summary>
    public int PortaTcpComandi { get; set; }

    /// <summary>
    /// Numero di antenne del dispositivo
    /// </summary>
    public int NumAntenne { get; set; }

    /// <summary>
    /// Etichetta o nome con il quale è stato identificato sul cloud Racemanager
    /// </summary>
    public string Etichetta { get; set; }

    /// <summary>
    /// Identificativo del dispositivo lato cloud Racemanager
    /// </summary>
    public string IdCloud { get; set; }

    /// <summary>
    /// Nome ultimo firmware inistallato sul dispositivo
    /// </summary>
    public string VersioneFw { get; set; }

    /// <summary>
    /// Nullable integer code with no values listed here; callers must handle null.
    /// </summary>
    public int? TipoRilevazione { get; set; }
}
