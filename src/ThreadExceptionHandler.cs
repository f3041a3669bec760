/*
 * Handles an unhandled exception raised on the UI thread by reporting it and then closing the
 * application. It first emails the error details to support over SMTP, then appends a line to a
 * daily log file under the common application data folder, then tells the user and exits. Each
 * stage sits in its own try block, so a failure in one still lets the later stages run. Whether
 * the email went through decides the wording of the final message.
 */
using System;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;

namespace FrontEndV1_4
{
    class ThreadExceptionHandler
    {
        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            bool blnSent = false;
            try
            {
                // Exceptions whose message contains this text are ignored entirely: no email, no
                // log line, no message box, and the application keeps running.
                if (e.Exception.Message.Contains("Cannot access a disposed object."))
                    return;

                MailAddress supportRecipient = new MailAddress("cases@support-desk.example");
                MailAddress fromRecipient = new MailAddress("alerts@support-desk.example");
                MailMessage mailMessage = new MailMessage(fromRecipient, supportRecipient);
                mailMessage.Subject = "Exception Found " + cCompany.CompanyName;
                string body = "AppName: FrontEnd V2" + Environment.NewLine;
                body += "Company: " + cCompany.CompanyName + Environment.NewLine;
                body += "Store: " + cCompany.StoreName + Environment.NewLine;
                // The workstation line is optional; any exception while reading it just leaves
                // that line out of the body.
                try
                {
                    body += "Workstation: " + cCompany.currentWkst.StoreNum + Environment.NewLine;
                }
                catch
                {
                }
                // CurrentDeployment throws when the app was not installed through ClickOnce, in
                // which case the version line is left out.
                try
                {
                    System.Deployment.Application.ApplicationDeployment ad = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;
                    body += "Version: " + ad.CurrentVersion.ToString() + Environment.NewLine;
                }
                catch
                {
                }
                body += "Exception Message: " + e.Exception.Message +  Environment.NewLine + "StackTrace: " + e.Exception.StackTrace;
                mailMessage.Body = body;
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                smtp.Host = "smtp.gmail.com";
                smtp.Port = 587;
                // The password comes from the SMTP_PASSWORD environment variable; a failed send is
                // caught below and leaves blnSent false.
                smtp.Credentials = new System.Net.NetworkCredential("alerts@support-desk.example", Environment.GetEnvironmentVariable("SMTP_PASSWORD"));
                smtp.EnableSsl = true;
                smtp.Send(mailMessage);
                blnSent = true;
            }
            catch
            {
                blnSent = false;
            }
            try
            {

                string ExceptionFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\RealTimePOS\Journals\";
                // Month and day are not zero-padded, so month 3 gives a folder named 3 and a file
                // name such as ExceptionLog_YYYY-3-5.txt.
                ExceptionFilePath = ExceptionFilePath + DateTime.Today.Year.ToString() + @"\" + DateTime.Today.Month.ToString() + @"\";
                if (!System.IO.Directory.Exists(ExceptionFilePath))
                    System.IO.Directory.CreateDirectory(ExceptionFilePath);

                string ExceptionFileName = "ExceptionLog_" + DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day + ".txt";
                string ExceptionString = ExceptionFilePath + ExceptionFileName;

                string ExceptionMessage = "Exception TimeStamp: " + DateTime.Now.ToString() + " --------" + "Exception Message: " + e.Exception.Message + ". ----------" + "StackTrace: " + e.Exception.StackTrace;

                System.IO.StreamWriter objWriter = null;
                System.IO.FileStream fileStream = null;
                // FileMode.Append creates the file when it does not exist, so each exception on
                // the same day adds one line to the same file.
                fileStream = System.IO.File.Open(ExceptionString, System.IO.FileMode.Append);
                objWriter = new System.IO.StreamWriter(fileStream);
                objWriter.WriteLine(ExceptionMessage);
                objWriter.Flush();
                fileStream.Flush();
                objWriter.Close();
                fileStream.Close();
            }
            catch
            {
            }
            // This stage runs last so the message can report whether the email succeeded; Exit
            // then closes the application's forms.
            try
            {
                string sMessage = "There has been an unexpected error in the system that is forcing the program to close.";
                if (blnSent)
                    sMessage = sMessage + Environment.NewLine + "This error has been sent to support and opened as a case.";
                MessageBox.Show(sMessage);
                Application.Exit();
            }
            catch
            {
            }
        }
    }
}
