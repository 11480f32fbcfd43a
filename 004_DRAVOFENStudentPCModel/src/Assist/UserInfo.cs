namespace DRAVOFEN.Student.PC.Model.Assist
{
    /// <summary>
    /// The user profile that the account replies extend; their fields come from the reply's JSON.
    /// </summary>
    public class UserInfo
    {
    }
}
