using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Message = Microsoft.WindowsCE.Forms.Message;

namespace RenreDex
{
    internal class SpTrayIconClickMsg : MessageWindow
    {
        // Event Handler Prototypes
        public delegate void AfterTrayIconClickMsgEventHandler(ref Message msg);
        public delegate bool BeforeTrayIconClickMsgEventHandler(ref Message msg);

        public SpTrayIconClickMsg()
        {
        }

        public event BeforeTrayIconClickMsgEventHandler BeforeTrayIconClickMsgEvent;
        public event AfterTrayIconClickMsgEventHandler  AfterTrayIconClickMsgEvent;
        
        /// <summary>
        /// A Before handler that returns true has handled the message, and the default
        /// processing and the After handler are then skipped.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if( BeforeTrayIconClickMsgEvent != null && BeforeTrayIconClickMsgEvent( ref m ) )
            {
                return;
            }
            base.WndProc( ref m );

            if( AfterTrayIconClickMsgEvent != null )  
            {
                AfterTrayIconClickMsgEvent( ref m );
            }
        }
    }
}
