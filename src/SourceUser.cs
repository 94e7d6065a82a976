namespace QuadeRio
{
    // A row of the job list (jobListView): the mailbox a job migrates into, the items copied so far, its status.
    public class SourceUser
    {
        public string Name { get; set; }
        public int Items { get; set; }
        public string Status { get; set; }
    }

    public class FolderInfoClass
    {
    }

    // An error met while exporting a user's data.
    public class ExceptionClass
    {
        public readonly string User;
        public readonly string Stage;
        public readonly string Message;

        public ExceptionClass(string user, string stage, string message)
        {
            User = user;
            Stage = stage;
            Message = message;
        }
    }
}
