/*
 * Contract for a view taking a write-only submit message and an exit.
 */
namespace QualeRo.Views
{
    interface SingleSignOnView
    {
        string SubmitMessage { set; }
        void Exit();
    }
}
