/*
 * Sends a plain-text email over SMTP with SSL and reports the outcome through Send_Event. The
 * server, port, user name and password come from the first four entries of the lstcnf list carried
 * by a clsSendEMmail object. SendEmail runs the synchronous path, which reports a send failure and
 * then rethrows it. waitcallBack also attaches files from a mail folder under the application
 * directory and reports failures without throwing. SendCompletedCallback turns an asynchronous
 * completion result into the same event call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Mail;
using DataBaseControlers;

namespace Elsanex
{
    public partial class clsEmail
    {
        public event SendEvent Send_Event;


        /// <summary>
        /// Maps the completion state to the event: cancelled gives false with no detail, an error
        /// gives false with the exception, and anything else gives true.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Send_Event(false, null);
            }
            else if (null != e.Error)
            {
                Send_Event(false, e.Error);
            }
            else
            {
                Send_Event(true, null);
            }
         }

        private void Send(object objSendEmail)
        {
            clsSendEMmail objSendEMmail = (clsSendEMmail)objSendEmail;
            // The port text goes through int.Parse, so non-numeric port text throws
            // FormatException before the credential check below.
            SmtpClient sc = new SmtpClient(objSendEMmail.lstcnf[0].txt, int.Parse(objSendEMmail.lstcnf[1].txt));

            // An empty user name or password ends the call here without raising Send_Event, so
            // callers get no report of it.
            if (objSendEMmail.lstcnf[2].txt == "" || objSendEMmail.lstcnf[3].txt == "")
            {
                return;
            }
            NetworkCredential authentication = new NetworkCredential(objSendEMmail.lstcnf[2].txt, objSendEMmail.lstcnf[3].txt);

            sc.UseDefaultCredentials = true;
            // The explicit credentials are assigned after UseDefaultCredentials, so they are the
            // ones the client sends.
            sc.Credentials = authentication;
            sc.EnableSsl = true;


            MailMessage mail = new MailMessage(objSendEMmail.From, objSendEMmail.To);  
            mail.Body = objSendEMmail.Body;
            mail.Subject = objSendEMmail.Subject;


 
            sc.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);

            try
            {
                sc.Send(mail);
            }
            catch (Exception ex)
            {
                mail.Dispose();
                if (Send_Event != null) Send_Event(false, ex);
                // After the message is disposed and the failure reported, the exception is
                // rethrown so the caller of SendEmail also sees it.
                throw;
            }
            mail.Dispose();
            if (Send_Event != null) Send_Event(true, null);
        }

        public void SendEmail(clsSendEMmail  objSendEmail)
        {
            Send(objSendEmail);
        }

        internal bool ChekSetting(ref List<cnf> lstcnf)
        {
            return true;
        }

        public void waitcallBack(object objSendEmail)
        {
            clsSendEMmail objSendEMmail = (clsSendEMmail)objSendEmail;
            SmtpClient sc = new SmtpClient(objSendEMmail.lstcnf[0].txt, int.Parse (objSendEMmail.lstcnf[1].txt));

            if (objSendEMmail.lstcnf[2].txt == "" || objSendEMmail.lstcnf[3].txt == "")
            {
                // Unlike in Send, Send_Event is raised here without a null check, so a handler
                // must be attached before this method runs.
                Send_Event(false, "مشکل در خواندن تنظیمات");
                return;
            }
            NetworkCredential authentication = new NetworkCredential(objSendEMmail.lstcnf[2].txt, objSendEMmail.lstcnf[3].txt);


 

            sc.UseDefaultCredentials = true;
            sc.Credentials = authentication;
            sc.EnableSsl = true;
            

            MailMessage mail = new MailMessage(objSendEMmail.From, objSendEMmail.To);  
            mail.Body = objSendEMmail.Body;
            mail.Subject = objSendEMmail.Subject;
            string folderPath = AppDomain.CurrentDomain.BaseDirectory + @"mail\";
            try
            {
                // Each name is appended to the folder path, so "a.pdf" becomes BaseDirectory plus
                // mail\a.pdf. A missing file stops the loop and the error is swallowed, so the
                // mail still goes out with only the attachments added before it.
                foreach (string attachment in objSendEMmail.attachement) mail.Attachments.Add(new Attachment(folderPath + attachment));
            }
            catch (Exception) { }
  
            try
            {
                sc.Send(mail);
            }
            catch (Exception ex)
            {
                mail.Dispose();
                Send_Event(false, ex);
                return;
            }
            Send_Event(true, "ارسال با موفقیت انجام شد");
 
            mail.Dispose();
        }
    }
}
