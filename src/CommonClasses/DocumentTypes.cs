/*
 * Lists document kinds, numbered 0 to 4 in declaration order.
 */
namespace CommonClasses
{
    public enum DocumentTypes
    {
        MainProgram,
        Subroutine,
        WebPage, // for WebServerProject Currrently only
        FC6AExpansionModule,
        UserDefineMacro
    }
    
}
