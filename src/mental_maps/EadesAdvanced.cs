/*
 * Declares a class with no members or behaviour.
 */
namespace mental_maps
{
    class EadesAdvanced
    {
    }
}
