/*
 * Progress feedback contract: Start takes a maximum value and texts, Process reports progress with
 * texts and returns a bool, and Complete finishes.
 */
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer.Interfaces
{
    internal interface IFeedback
    {
        bool IsFeedbackStarted { get; set; }
        void Start(int maxValue, MultiLanguageString captionText, MultiLanguageString infoText, MultiLanguageString detailText);
        bool Process(int progress, MultiLanguageString captionText, MultiLanguageString infoText, MultiLanguageString detailText);
        void Complete();
    }
}
