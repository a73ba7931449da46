/*
 * Declares an empty internal class with no fields or methods.
 */
namespace PAPER_TERMINAL.LotluAmbarKabul
{
    class clsIslemler
    {
    }
}
