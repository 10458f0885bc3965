namespace SMS_Utility
{
    // The last signal readings: tspCSQ_Click sets them and Signal_Windows shows them.
    public static class md1String
    {
        public static string stInput = "";          //signal quality, @CSQ
        public static string Registerinput = "";    //network registration, @CREG
        public static string NetStatusinput = "";   //network status, @NETSTATUS
    }
}
