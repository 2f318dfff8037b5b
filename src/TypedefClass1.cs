/*
 * Declares an internal class with an empty constructor and no other members.
 */
namespace SolviDex
{
    internal class TypedefClass1
    {
        public TypedefClass1()
        {
        }
    }
}
