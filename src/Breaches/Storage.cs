/*
 * Declares the Storage class, which has no members.
 */
using System.Text.Json;
using System.Windows.Forms;

namespace WinIdentityInspector.Breaches;

class Storage
{
}
