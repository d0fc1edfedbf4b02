namespace WeChat.Code
{
    public class SynchDataSuccessEventArgs
    {
        // Fields
        public object data;

        // Methods
        public SynchDataSuccessEventArgs()
        {
        }
    }

    public class SynchDataErrorEventArgs
    {
        // Fields
        public string Error;

        // Methods
        public SynchDataErrorEventArgs()
        {
            // Starts as an empty string rather than null, so handlers always receive a string.
            this.Error = string.Empty;
        }
    }
}
