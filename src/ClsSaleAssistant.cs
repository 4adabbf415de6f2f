/*
 * Exposes SettingSaleAssistant, which accepts an EnSetrr and a user and returns without doing any
 * work.
 */
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class ClsSaleAssistant
    {
        public void SettingSaleAssistant(EnSetrr pESetrr, user pCurrentUser)
        {
        }
    }
}
