namespace CyleRel.classes
{
    /// <summary>
    /// One field of a CSV-derived layout: its name, whether it is shown, and its position.
    /// </summary>
    public class FieldConfig
    {
        // Nome technico del campo derivato dalle intestazioni del CSV
        public string FieldName { get; set; }

        // Campo booleano che indica se il campo deve essere visibile o inserito all'intero dell'utilizzo successivo
        public bool IsVisible { get; set; }

        // Ordine del campo nel CSV utilizzato ad uso interno
        public int Order { get; set; }

        public FieldConfig(string fieldName, bool isVisible, int order)
        {
            FieldName = fieldName;
            IsVisible = isVisible;
            Order = order;
        }

        /// <summary>
        /// Parameterless constructor gives an empty name, hidden, at position 0.
        /// </summary>
        public FieldConfig()
        {
            FieldName = "";
            IsVisible = false;
            Order = 0;
        }
    }
}
