/*
 * Moves a set of messages between IMAP folders, using connection settings and folder names from
 * eight command-line arguments and a license read from app settings.
 */
using nsoftware.IPWorks;

namespace IMAP_Move_Email
{
  class Program
  {
    static void Main(string[] args)
    {
      string license = System.Configuration.ConfigurationSettings.AppSettings.Get("License");
      Imap imap1 = new Imap();

      imap1.MailServer = args[0];
      imap1.User = args[1];
      imap1.Password = args[2];
      imap1.RuntimeLicense = license;
      imap1.MailPort = int.Parse(args[3]);
      imap1.UIDMode = true;
      
       
      // Any value other than the three named modes falls back to sslNegotiated.
      switch (args[7])
      {
        case "sslAutomatic":
          imap1.SSLStartMode = ImapSSLStartModes.sslAutomatic; 
          break;
        case "sslImplicit":
          imap1.SSLStartMode = ImapSSLStartModes.sslImplicit;
          break;
        case "sslExplicit":
          imap1.SSLStartMode = ImapSSLStartModes.sslExplicit;
          break;
        default:
          imap1.SSLStartMode = ImapSSLStartModes.sslNegotiated;
          break;
      }
      imap1.Connect();
      imap1.Mailbox = args[4]; //Source Folder
      imap1.SelectMailbox();
      imap1.MessageSet = args[5]; //UIDs to move
      // Reassigned only after SelectMailbox, so the source stays selected while Mailbox now names
      // the move target.
      imap1.Mailbox = args[6]; //Destination Folder
      imap1.MoveToMailbox();
      
      imap1.Disconnect();
    }
  }
}
