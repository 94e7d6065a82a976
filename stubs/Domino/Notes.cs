// Stand-in for Domino (the Lotus Notes COM interop of a host program, not here): the types the program declares fields of, nothing more.
namespace Domino
{
    public class NotesSession
    {
    }

    public class NotesDatabase
    {
    }
}
