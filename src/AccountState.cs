/*
 * The two results an account entry shows after its breach lookup.
 */
namespace WinIdentityInspector;

public enum AccountState
{
    Clean,
    Breached
}
