/*
 * Declares one program switch identifier, KundeninfoLoeschdatum, with value 110.
 */
namespace DAL.Konstante
{
    public enum ProgrammschalterID
    {        
        KundeninfoLoeschdatum = 110
    }
}
