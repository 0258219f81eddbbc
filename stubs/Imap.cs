// Stands in for the Imap component that no registry here serves; MailKit does the work.
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace nsoftware.IPWorks
{
  public enum ImapSSLStartModes
  {
    sslAutomatic = SecureSocketOptions.Auto,
    sslImplicit = SecureSocketOptions.SslOnConnect,
    sslExplicit = SecureSocketOptions.StartTls,
    sslNegotiated = SecureSocketOptions.StartTlsWhenAvailable
  }

  public class Imap
  {
    public string MailServer, User, Password, RuntimeLicense, Mailbox, MessageSet;
    public int MailPort;
    public bool UIDMode;
    public ImapSSLStartModes SSLStartMode;
    ImapClient client = new ImapClient();
    IMailFolder source;

    public void Connect()
    {
      client.Connect(MailServer, MailPort, (SecureSocketOptions)SSLStartMode);
      client.Authenticate(User, Password);
    }

    public void SelectMailbox()
    {
      source = client.GetFolder(Mailbox);
      source.Open(FolderAccess.ReadWrite);
    }

    public void MoveToMailbox()
    {
      // This stub always reads MessageSet as UIDs and ignores UIDMode, whereas IPWorks treats it
      // as sequence numbers unless UIDMode is true.
      UniqueIdSet.TryParse(MessageSet, out var uids);
      source.MoveTo(uids, client.GetFolder(Mailbox));
    }

    public void Disconnect()
    {
      client.Disconnect(true);
    }
  }
}
