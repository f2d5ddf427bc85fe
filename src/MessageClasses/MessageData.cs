/*
 * Packages a message kind with either an object payload or progress-display text; both
 * constructors set the same fixed caption and differ only in which of the other fields they fill.
 */
using System;
using RT_WebModule.ViewModels;

namespace RT_WebModule.MessageClasses {
    public class MessageData {
        /// <summary>
        /// Progress stays hidden here, and the description is an empty string, not null.
        /// </summary>
        public MessageData(MessageEnum messageEnum, object payload = null) {
            MessageEnum = messageEnum;
            Payload = payload;
            ProgressCaption = "Sync In Progress";
            ProgressDescription = string.Empty;
            ShowProgress = false;
        }

        /// <summary>
        /// Payload is always null on this path.
        /// </summary>
        public MessageData(MessageEnum messageEnum, string progressString, bool showProgress) {
            MessageEnum = messageEnum;
            Payload = null;
            ProgressCaption = "Sync In Progress";
            ProgressDescription = progressString;
            ShowProgress = showProgress;
        }

        public MessageEnum MessageEnum {
            get; set;
        }

        public object Payload {
            get; set;
        }

        public string ProgressCaption {
            get; set;
        }

        public string ProgressDescription {
            get; set; 
        }

        public bool ShowProgress {
            get; set;
        }
    }
}
