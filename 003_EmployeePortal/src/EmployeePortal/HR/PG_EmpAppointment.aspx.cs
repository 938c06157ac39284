/*
 * Shows a scheduler page for the signed-in employee and sets the scheduler's built-in texts to the
 * request's language. Page_Init stores the employee ID in Session["EmpID"], installs a
 * MyLocalizer2 made from the current UI culture as both the XtraScheduler localizer provider and
 * the active localizer, and redirects users without an employee ID to the log-in page.
 * MyLocalizer, an ASPxScheduler localizer, returns fixed Arabic text for a set of
 * ASPxSchedulerStringId values when built with "ar", and English text for the same set with any
 * other language code. It defers every other ID to its base class. Page_Load does nothing.
 */
using System;
using DevExpress.XtraScheduler;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxScheduler.Localization;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using BusinessControllers.CustomizedObjects;
using BusinessControllers.Controllers;
using DevExpress.Web.ASPxScheduler;
using BusinessControllers;
using DevExpress.Web.ASPxScheduler.Controls;

namespace EmployeePortal.HR
{
    public partial class PG_EmpAppointment : System.Web.UI.Page
    {
        /// <summary>
        /// The portal's localization helper; on this page it is called only from InitializeCulture.
        /// </summary>
        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        /// <summary>
        /// ASP.NET runs InitializeCulture before Page_Init, so the CurrentUICulture that Page_Init
        /// hands to MyLocalizer2 is already the one chosen during this step.
        /// </summary>
        protected override void InitializeCulture()
        {
            this._PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The localizer is installed before the employee check, so a request that ends in the
        /// redirect still replaces the active scheduler localizer first.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Stores the nullable ID as given. When it is null, the key holds null until the
            // redirect below ends the request; when it has a value, boxing yields a plain long,
            // the same type the later assignment stores.
            Session["EmpID"] = CommonClasses.SessionData.Employee_ID;

            // Built with the language of the culture that InitializeCulture chose for this request
            // ("ar" or "en"), so the scheduler core strings follow the user's language.
            MyLocalizer2 loc = new MyLocalizer2(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            // Wraps the single MyLocalizer2 instance in a provider, so the provider hands back
            // that one instance for SchedulerStringId texts.
            DevExpress.Utils.Localization.Internal.DefaultActiveLocalizerProvider<DevExpress.XtraScheduler.Localization.SchedulerStringId> provider = new DevExpress.Utils.Localization.Internal.DefaultActiveLocalizerProvider<DevExpress.XtraScheduler.Localization.SchedulerStringId>(loc);

            // Sets the provider for the XtraScheduler string set. Each request of this page sets it
            // anew, in that request's language, before the scheduler renders.
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.XtraScheduler.Localization.SchedulerStringId>.SetActiveLocalizerProvider(provider);

            // The same instance also becomes SchedulerLocalizer.Active; the explicit cast changes
            // only the static type, not the object.
            DevExpress.XtraScheduler.Localization.SchedulerLocalizer.Active =
            (DevExpress.Utils.Localization.XtraLocalizer<DevExpress.XtraScheduler.Localization.SchedulerStringId>)loc;

            // A signed-in user who is not an employee has no employee ID: back to the log-in page,
            // as the frame does for one that the log-in page marked so.
            if (CommonClasses.SessionData.Employee_ID == null)
                Response.Redirect("~/AdminCP/Login.aspx");
            // Response.Redirect with only a URL ends the response, so this line runs only when
            // Employee_ID has a value, and .Value stores the bare long.
            Session["EmpID"] = CommonClasses.SessionData.Employee_ID.Value;
        }
    }

    /// <summary>
    /// Overrides only GetLocalizedString: the language code picked at construction chooses the
    /// Arabic or English table for every later lookup, and IDs missing from the table fall through
    /// to the base ASPxSchedulerLocalizer.
    /// </summary>
    public class MyLocalizer : DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerLocalizer
    {


        /// <summary>
        /// Set once by the constructor and never changed afterwards, so one instance always answers
        /// in one language.
        /// </summary>
        string language;
        /// <summary>
        /// slang is stored as given; null or any code other than "ar" selects English.
        /// </summary>
        public MyLocalizer(string slang)
        {
            language = slang;
        }
        /// <summary>
        /// Each listed ID returns its literal straight from its case, so those cases need no break.
        /// Only the default branches store into returnstring and reach the return after the switch.
        /// </summary>
        public override string GetLocalizedString(DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId id)
        {
            // This empty start value is never returned, since the default branch overwrites it
            // before the return below.
            string returnstring = "";
            // Holds a copy of id; switching on it is the same as switching on id.
            DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId _idArabic;

            // An exact, case-sensitive match: "ar" from TwoLetterISOLanguageName selects Arabic,
            // while "AR" or a full tag such as "ar-SA" gets the English table.
            if (language == "ar")
            {
                _idArabic = id;
                switch (_idArabic)
                {

                    // Changing a case here alters only what is shown for that ID under Arabic; the
                    // English text lives in the matching case of the else branch.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DayButtonCaption:
                        return "يوم";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DayCountFormat:
                        return "يوم/أيام";
                    // This text begins with invisible characters before the visible words, and
                    // they are part of the returned string; the all-day and snooze-reminder texts
                    // below start the same way.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DeleteAppointmentCaption:
                        return "‏‏تأكيد الحذف";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DetailInformationLink:
                        return "إظهار بيانات مفصلة";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Error:
                        return "خطأ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.EveryCountFormat:
                        return "كل";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.EveryWorkDay:
                        return "كل يوم من الأسبوع";
                    // Shares its text with RecurrencePatternControlGoToDateButton further down;
                    // the two are separate cases, so editing one leaves the other as it is.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.GoToDateFormCaption:
                        return "انتقال إلى تاريخ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Information:
                        return "معلومات";
                    // The {0} item is kept from the format string, so formatting this text with a
                    // value still has a place to insert it; the two confirmation texts further
                    // down keep theirs too.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.LoadVSDXFailedFormat:
                        return "لا يمكن تحميل {0}";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.MonthCountFormat:
                        return "شهر/أشهر";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceConfirmDeleteTextFormat:
                        return "التكرارات";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceFromLabelText:
                        return "من";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceFromRadioButtonText:
                        return "من كل";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OpenRecurringAppointment:
                        return "فتح موعد متكرر";
                    // The Latin ESC sits inside the Arabic text, and the trailing space is part of
                    // the string.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PressEscToCancel:
                        return "لإلغاء العملية ESC اضغط ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlEndByFormat:
                        return "ينتهي بـ:";
                    // The leading and trailing spaces are returned as written.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlNoEndDate:
                        return " لايوجد تاريخ الانتهاء ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlOccurrencesAfterTextFormat:
                        return "إنهاء بعد:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrEveryTextFormat:
                        return "تكرار كل";
                    // Same text as PropertiesFormRecurrenceCaption; they are separate cases and
                    // can be changed independently.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrenceMenuItemTextFormat:
                        return "التكرار";
                    // The four RecurrencePatternControl daily, monthly, weekly and yearly IDs each
                    // get a single-word label.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlDailyTextFormat:
                        return "يومي";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlMonthlyTextFormat:
                        return "شهري";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlWeeklyTextFormat:
                        return "أسبوعي";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlYearlyTextFormat:
                        return "سنوي";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.ShowMore:
                        return "إظهار أكثر";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Warning:
                        return "تحذير";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.WeekOfMonthControlCaption:
                        return "في الأسبوع:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormAllDayEventCheckBoxText:
                        return "‏‏حدث لليوم كله";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonCancelText:
                        return "إلغاء الأمر";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDeleteText:
                        return "حذف";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDismissLabelText:
                        return "استبعاد";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDismissLabelToolTip:
                        return "استبعاد الكل";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonOkText:
                        return "موافق";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonSnoozeLabelText:
                        return "تأجيل";
                    // Both this text and the next keep {0}, placed where the Arabic word order
                    // needs it.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormConfirmDeleteOccurrenceTextFormat:
                        return "هل تريد حذف كافة تواجدات موعد متكرر {0} ، أو واحدة فقط هذا؟";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormConfirmOpenForm:
                        return "{0} هو موعد متكرر. هل تريد فتح هذا التكرار فقط أو السلسلة؟";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormDateLabelText:
                        return "تاريخ:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormEndTimeLabelText:
                        return "وقت الانتهاء:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormLabelText:
                        return "تسمية:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormLocationLabelText:
                        return "الموقع:";
                    // The returned text starts with a space, which is kept.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormOccurrenceOccurenceSeries: ;
                        return " هذا التكرار";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormOpenAsFullEvent:
                        return "فتح نموذج التحرير...";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormRecurrenceCaption:
                        return "التكرار";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormReminderLabelText:
                        return "تذكير";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormResourceLabelText:
                        return "المورد:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSaveAndCloseButtonText:
                        return "حفظ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSeriesOccurenceSeries:
                        return "المسلسل";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormShowTimeAsLabelText:
                        return "تظهر في :";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSnoozeRemindTextFormat:
                        return "‏‏انقر فوق تأجيل لإعادة التذكير في غضون:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormStartTimeLabelText:
                        return "وقت البدء:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormTimeZoneLabelText:
                        return "إظهار الوقت كـ:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormTopicLabelText:
                        return "الموضوع:";
                    // The four navigation IDs of the recurrence pattern control close the Arabic
                    // table; the go-to-date one repeats GoToDateFormCaption's text.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoBackButton:
                        return "الخلف";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoForwardButton:
                        return "الأمام";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoToDateButton:
                        return "انتقال إلى تاريخ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlTodayButton:
                        return "اليوم";
                    // An ID not listed above is answered by ASPxSchedulerLocalizer's own
                    // GetLocalizedString, so it shows the base class's text instead of one from
                    // this table.
                    default:
                        returnstring = base.GetLocalizedString(id);
                        break;
                }
                // Reached only from the default branch.
                return returnstring;

            }
            else
            {
                // Taken for any language other than "ar", including null; like the Arabic branch,
                // it copies id into a local before switching.
                DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId _idEnglish = id;

                switch (_idEnglish)
                {
                    // The English table lists the same IDs in the same order as the Arabic one, so
                    // an ID added to only one table falls back to the base text in the other
                    // language.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DayButtonCaption:
                        return "Day";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DayCountFormat:
                        return "Day/Days";
                    // Like its Arabic pair, this text begins with invisible characters, as do the
                    // all-day and snooze-reminder texts below.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DeleteAppointmentCaption:
                        return "‏‏Confirm Deleting";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.DetailInformationLink:
                        return "Show detailed data";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Error:
                        return "Error";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.EveryCountFormat:
                        return "All";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.EveryWorkDay:
                        return "Every day in the weak";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.GoToDateFormCaption:
                        return "Go to date";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Information:
                        return "Inforamtion";
                    // As in Arabic, the {0} item stays in the English text; the two confirmation
                    // texts further down keep theirs as well.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.LoadVSDXFailedFormat:
                        return "Can not loading {0}";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.MonthCountFormat:
                        return "Month/Months";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceConfirmDeleteTextFormat:
                        return "Duplicates";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceFromLabelText:
                        return "From";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OccurenceFromRadioButtonText:
                        return "From all";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.OpenRecurringAppointment:
                        return "Open duplicated appointment";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PressEscToCancel:
                        return "Press ESC to cancel process";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlEndByFormat:
                        return "Finish by:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlNoEndDate:
                        return " End date doesn't exist ";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RangeControlOccurrencesAfterTextFormat:
                        return "End after:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrEveryTextFormat:
                        return "Duplicate all";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrenceMenuItemTextFormat:
                        return "Duplication";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlDailyTextFormat:
                        return "Daily";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlMonthlyTextFormat:
                        return "Monthly";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlWeeklyTextFormat:
                        return "Weakly";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlYearlyTextFormat:
                        return "Annually";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.ShowMore:
                        return "Show more";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.Warning:
                        return "Warning";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.WeekOfMonthControlCaption:
                        return "Per weak:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormAllDayEventCheckBoxText:
                        return "‏‏Happened all the day";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonCancelText:
                        return "Cancel";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDeleteText:
                        return "Delete";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDismissLabelText:
                        return "Dismiss";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonDismissLabelToolTip:
                        return "Dismiss all";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonOkText:
                        return "Accept";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormButtonSnoozeLabelText:
                        return "Postponement";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormConfirmDeleteOccurrenceTextFormat:
                        return "Do you want to delete all duplicated appointments {0} ، or one only?";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormConfirmOpenForm:
                        return "{0} It is duplicated appointment. Do you want to opent this duplication only or chain?";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormDateLabelText:
                        return "Date:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormEndTimeLabelText:
                        return "End Time:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormLabelText:
                        return "Title:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormLocationLabelText:
                        return "Location:";
                    // As in Arabic, this text starts with a space.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormOccurrenceOccurenceSeries: ;
                        return " This duplication";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormOpenAsFullEvent:
                        return "Open editing form...";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormRecurrenceCaption:
                        // Shares "Duplication" with RecurrenceMenuItemTextFormat, but the two are
                        // set in separate cases.
                        return "Duplication";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormReminderLabelText:
                        return "Remender";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormResourceLabelText:
                        return "Supplier:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSaveAndCloseButtonText:
                        return "Save";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSeriesOccurenceSeries:
                        return "Serial";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormShowTimeAsLabelText:
                        return "Display in :";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormSnoozeRemindTextFormat:
                        return "‏‏Click postponed to re recall within:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormStartTimeLabelText:
                        return "Start time:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormTimeZoneLabelText:
                        return "Display time as:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.PropertiesFormTopicLabelText:
                        return "Subject:";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoBackButton:
                        return "Back";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoForwardButton:
                        return "Front";
                    // Same text as GoToDateFormCaption, set in its own case.
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlGoToDateButton:
                        return "Go to date";
                    case DevExpress.Web.ASPxScheduler.Localization.ASPxSchedulerStringId.RecurrencePatternControlTodayButton:
                        return "Today";
                    // Unlisted IDs fall back to the base localizer here as well.
                    default:
                        returnstring = base.GetLocalizedString(id);
                        break;
                }
                // Reached only from the default branch, carrying the base class's text.
                return returnstring;
            }
        }
    }
}
