/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace CyleRel.classes
{
    public class license_manager
    {
        public license_manager() { }
    }
}
