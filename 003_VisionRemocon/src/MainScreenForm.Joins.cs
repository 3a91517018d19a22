namespace VisionRemocon
{
    public partial class MainScreenForm
    {
        /// <summary>
        /// Pads each part of an IP address to three places, as AddControllerForm's controller list does.
        /// </summary>
        /// <param name="strFromIP">IP address</param>
        /// <returns>the padded address</returns>
        private string getPutToghterIPAdressFigure(string strFromIP)
        {
            return AddControllerForm.getPutToghterIPAdressFigure(strFromIP);
        }
    }
}
