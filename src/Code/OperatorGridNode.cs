/*
 * Holds one operator identifier, which is set in the constructor and kept in a public field.
 */
using System.Windows.Forms;

namespace WeChat.Code
{
    public class OperatorGridNode
    {
        public string operatorid = string.Empty;

        public OperatorGridNode(string oid)
        {
            operatorid = oid;
        }
    }
}
