/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using System.Windows.Forms;

namespace CaseManagementApplication
{
    class FillItems
    {
        public FillItems() { }
    }
}
