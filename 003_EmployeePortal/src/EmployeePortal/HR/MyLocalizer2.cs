/*
 * Supplies the scheduler's display text from two fixed tables: one used when the language given to
 * the constructor is exactly "ar", and another used for every other value, including null. A
 * requested string id that has a case in the active table gets that literal text straight away.
 * Any other id falls through to the base SchedulerLocalizer, so ids left out of a table keep the
 * library's own wording. The language is stored once at construction, so each instance serves one
 * table for its whole life, and a change of language needs a new instance.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EmployeePortal.HR
{
    /// <summary>
    /// Changes only the lookup of single strings by overriding GetLocalizedString; everything else
    /// is inherited unchanged from SchedulerLocalizer.
    /// </summary>
    public class MyLocalizer2 : DevExpress.XtraScheduler.Localization.SchedulerLocalizer
    {

        /// <summary>
        /// Chooses the table for every lookup. It is compared with "ar" using string equality,
        /// which is ordinal and case-sensitive, so "AR", "ar-EG" or " ar" all select the second
        /// table.
        /// </summary>
        private string language;
        /// <summary>
        /// Stores the code as given, with no trimming, lowercasing or null check. A null code is
        /// accepted and simply leads to the second table, because null == "ar" is false.
        /// </summary>
        public MyLocalizer2(string slang)
        {
            language = slang;
        }
        /// <summary>
        /// Gets its result in two stages. First it tries a switch over the id for the active
        /// language, and a matching case returns its literal at once. If no case matches, the text
        /// comes from base.GetLocalizedString(id). For example, with language "ar", DaysPlural
        /// returns the Arabic literal from the first switch; an id with no case in that switch,
        /// such as XtraSchedulerUICommandId_DeleteAppointment, skips every case and takes the base
        /// text instead.
        /// </summary>
        public override string GetLocalizedString(DevExpress.XtraScheduler.Localization.SchedulerStringId id)
        {
            // The empty initial value never reaches the return. The Arabic path always overwrites
            // it after its switch, and the other path overwrites it in the default case.
            string result = "";

            // Exact match only. A regional code such as "ar-SA" selects the second table, not this
            // one.
            if (language == "ar")
            {
                // This switch has no default case, so an unmatched id just leaves the switch and
                // continues to the base lookup below it. Adding a case here takes that id away
                // from the base text for Arabic only.
                switch (id)
                {
                    // Time-unit words are handed out by id, with no count-based choice inside this
                    // method. Day, Hour, Minute and Week each have three ids here (Plural, sPlural
                    // and Singular), and Minute also has MinutesSingular. Month and Year have only
                    // their two plural ids, so any other Month or Year id goes to the base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DayPlural:
                        return "يوم";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DaysPlural:
                        return "أيام";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DaySingular:
                        return "ايام";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HourPlural:
                        return "ساعه";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HoursPlural:
                        return "ساعات";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HourSingular:
                        return "ساعات";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutePlural:
                        return "دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutesPlural:
                        return "دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutesSingular:
                        return "دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinuteSingular:
                        return "دقيقه";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MonthPlural:
                        return "شهر";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MonthsPlural:
                        return "أشهر";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeekPlural:
                        return "إسبوع";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeeksPlural:
                        return "اسابيع";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeekSingular:
                        return "اسابيع";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.YearPlural:
                        return "سنه";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.YearsPlural:
                        return "سنوات";
                    // There are eleven appointment-type captions here, from Anniversary to
                    // Vacation. The same captions, except Travel and Vacation, appear again
                    // further down under XtraSchedulerLabelStringTable_ ids, so a wording change
                    // usually has to be made in both places.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Anniversary:
                        return "ذكري سنويه";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Birthday:
                        return "عيد ميلاد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Business:
                        return "عمل";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Important:
                        return "مهم";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_MustAttend:
                        return "يجب حضوره";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Needsreview:
                        return "يحتاج الي تحهيز";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Normal:
                        return "لا يوجد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Personal:
                        return "شخصي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Phonecall:
                        return "مكالمة هاتف";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Travel:
                        return "سفر";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Vacation:
                        return "عطلة";
                    // Both print labels keep a {0} placeholder into which the caller's value is
                    // put. Any edit must keep exactly one {0}; if it is dropped, the value no
                    // longer appears, and stray braces can break composite formatting.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintLabel1_Format:
                        return "الي {0}";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintLabel1_Format0:
                        return "من {0}";
                    // Seven minute-interval choices: 5, 6, 10, 15, 20, 30 and 60. The same seven
                    // texts come back again under XtraSchedulerStringTable_75 to _81, so the two
                    // groups should be kept in step.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option10:
                        return "10 دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option15:
                        return "15 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option20:
                        return "20 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option30:
                        return "30 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option5:
                        return "5 دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option60:
                        return "60 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option6:
                        return "6 دقائق";
                    // The all-day state and the "all" search-results title. Each is a single fixed
                    // string with no placeholder.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.RecordState_AllDay:
                        return "كل اليوم";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.Search_Results_Title_All:
                        return "الكل";
                    // The subject caption puts the value after a fixed word, through the {0}
                    // placeholder.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.SubjectLabel_Format:
                        return "حجز {0}";
                    // The four dependency-type captions (ids 19 to 22, listed out of numeric
                    // order) return the same English literals in both branches. Arabic users
                    // therefore see English here instead of the base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_21:
                        return "Finish-to-finish (FF)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_19:
                        return "Finish-to-start (FS)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_22:
                        return "Start-to-finish (SF)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_20:
                        return "Start-to-start (SS)";
                    // The status id is written exactly as the enum member appears in this code,
                    // Starus_Busy, and it must match that member to compile.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.Starus_Busy:
                        return "مشغول";
                    // The two reminder formats differ only in a trailing space. Leading and
                    // trailing spaces are part of the returned text and reach the display as
                    // written.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_ReminderMessageFormat:
                        return " تنبيه{0} ";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_ReminderMessageFormat0:
                        return " تنبيه{0}";
                    // Only this Arabic table handles DropDownMenu_ActionDelete. The English table
                    // handles XtraSchedulerUICommandId_DeleteAppointment instead, so each of these
                    // two ids gets base text in the language that has no case for it.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionDelete:
                        return "حذف ";
                    // Drop-down menu actions for a new appointment, a new recurring appointment
                    // and opening an appointment. Their literals are reused below for the
                    // ChangeAppointmentStatusMenu, ChangeAppointmentTypeMenu and EditAppointments
                    // commands.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionNewReservation:
                        return "حجز جديد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionNewRecurringAppointment:
                        return "حجز جديد متكرر";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionOpen:
                        return "عرض الحجز";
                    // The reminder-lead format keeps {0} in front of the fixed words, so the
                    // inserted interval comes first in the returned text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerEditAppointmentForm_RemindBeforeFormat:
                        return "{0} قبل البدء";
                    // Maps string-table indices to interval texts: 75 to 5, 76 to 6, 77 to 10, 78
                    // to 15, 79 to 20, 80 to 30 and 81 to 60. These are the same literals as the
                    // PrintStatus_Option cases above.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_77:
                        return "10 دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_78:
                        return "15 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_79:
                        return "20 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_80:
                        return "30 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_75:
                        return "5 دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_81:
                        return "60 دقيقة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_76:
                        return "6 دقائق";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerEditAppointmentForm_RecurrencePattern:
                        return "الغاء حجز";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_Copy:
                        return "نسخ";
                    // Label-table indices 0, 1, 2, 3, 5, 6, 7, 8 and 9 get captions that match the
                    // appointment types Business, Important, Personal, MustAttend, Needsreview,
                    // Birthday, Anniversary, Normal and PhoneCall. Index 4, and any index not
                    // listed, goes to the base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_7:
                        return "ذكري سنوية";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_6:
                        return "عيد ميلاد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_0:
                        return "عمل";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_1:
                        return "مهم";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_3:
                        return "يجب حضوره";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_5:
                        return "يحتاج الي تجهيز";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_8:
                        return "لا يوجد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_2:
                        return "شخصي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_9:
                        return "مكالمة هاتف";
                    // Navigation tooltips. The today text begins with a space, which is returned
                    // as it is.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateDateCaption:
                        return "الذهاب الي تاريخ";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateDate_Text:
                        return "عرض هذا التاريخ";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateToday:
                        return " عرض تاريخ اليوم";
                    // Search command caption. The two Change…Menu commands that follow return text
                    // identical to the new-appointment and new-recurring-appointment drop-down
                    // actions above.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_BeginSearch:
                        return "بحث الحجوزات";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ChangeAppointmentStatusMenu:
                        return "حجز جديد";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ChangeAppointmentTypeMenu:
                        return "حجز جديد متكرر";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_DeleteAllEvents:
                        return "حذف كل الأحداث";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_EditAppointments:
                        return "عرض الحجز";
                    // View-switch commands. ShowFullWeek returns the same kind of monthly wording
                    // that the month-view ids use, so two different ids show one caption.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowDayView:
                        return "عرض يومي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullWeek:
                        return "عرض شهري";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView:
                        return "عرض جدول زمني";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView:
                        return "عرض اسبوعي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView:
                        return "عرض اسبوع العمل";
                    // Time-scale entries are given for indices 0, 1, 2, 4, 5, 8 and 10, plus the
                    // title string and the menu item. Any other TimeScaleVisibility id goes to the
                    // base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_0:
                        return "تغير نظام العرض";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_0_TitleString:
                        return "عناوين نظام العرض";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_1:
                        return "يومي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_10:
                        return "ساعة";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_2:
                        return "شهري";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_4:
                        return "ربع سنوي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_5:
                        return "اسبوعي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_8:
                        return "سنوي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_MenuItem:
                        return "نظام العرض";
                    // SchedulerCommandGroup_TimeScaleVisibility has a case only in this table.
                    // ViewActions returns a single space here, and a space is non-empty, so the
                    // group shows a blank-looking caption instead of the base text; the English
                    // table returns "Daily" for the same id.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.SchedulerCommandGroup_TimeScaleVisibility:
                        return "يومي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.SchedulerCommandGroup_ViewActions:
                        return " ";
                    // The plain, _Resources and _Day variants of the view commands share captions.
                    // For example, ShowWeekView_Resources and ShowWeekView_Day both return the
                    // same weekly literal as TimeScaleVisibility_5.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullMonthView:
                        return "شهري";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView_Resources:
                        return "جدول زمني";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView_Resources:
                        return "اسبوعي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView_Resources:
                        return "ايام العمل";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowDayView_Resources:
                        return "يومي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullMonthView_Resources:
                        return "شهري";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView_Day:
                        return "جدول زمني";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView_Day:
                        return "اسبوعي";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView_Day:
                        return "ايام العمل";


                }
                // Reached only when no Arabic case matched, because every case returns. The
                // library's default text becomes the result.
                result = base.GetLocalizedString(id);
            }
            else
            {
                // Covers the same ids as the Arabic switch, with three differences. It handles
                // XtraSchedulerUICommandId_DeleteAppointment instead of DropDownMenu_ActionDelete,
                // it has no SchedulerCommandGroup_TimeScaleVisibility case, and it uses a default
                // case rather than code after the switch.
                switch (id)
                {
                    // The English unit words follow the same id-by-id layout as the Arabic ones.
                    // Only Month and Year lack a Singular case, and their other ids fall to the
                    // default.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DayPlural:
                        return "Day";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DaysPlural:
                        return "Days";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DaySingular:
                        return "Days";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HourPlural:
                        return "Hour";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HoursPlural:
                        return "Hours";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.HourSingular:
                        return "Hours";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutePlural:
                        return "Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutesPlural:
                        return "Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinutesSingular:
                        return "Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MinuteSingular:
                        return "Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MonthPlural:
                        return "Month";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.MonthsPlural:
                        return "Months";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeekPlural:
                        return "Weak";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeeksPlural:
                        return "Weaks";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.WeekSingular:
                        return "Weaks";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.YearPlural:
                        return "Year";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.YearsPlural:
                        return "Years";
                    // The English appointment-type captions, eleven in all. Travel and Vacation
                    // have no label-table twin further down.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Anniversary:
                        return "Annual Memories";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Birthday:
                        return "Birth Day";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Business:
                        return "Work";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Important:
                        return "Important";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_MustAttend:
                        return "Attendance Required";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Needsreview:
                        return "Need Preparation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Normal:
                        return "Doesn't Exsit";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Personal:
                        return "Personal";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Phonecall:
                        return "Phone Call";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Travel:
                        return "Travelling";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.AppointmentType_Vacation:
                        return "Vacation";
                    // These English labels keep the {0} placeholder after the word. The caller's
                    // value is appended, and any edit must preserve the placeholder.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintLabel1_Format:
                        return "To {0}";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintLabel1_Format0:
                        return "From {0}";
                    // The English interval captions mix singular and plural wording across the
                    // seven options. Each is a fixed literal, with no count-based choice.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option10:
                        return "10 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option15:
                        return "15 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option20:
                        return "20 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option30:
                        return "30 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option5:
                        return "5 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option60:
                        return "60 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.PrintStatus_Option6:
                        return "6 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.RecordState_AllDay:
                        return "All Day";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.Search_Results_Title_All:
                        return "All";
                    // The English subject caption has the same layout as the Arabic one: a fixed
                    // word followed by the {0} value.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.SubjectLabel_Format:
                        return "Reservation {0}";
                    // Identical to the dependency-type literals in the Arabic table. Changing one
                    // does not change the other.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_21:
                        return "Finish-to-finish (FF)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_19:
                        return "Finish-to-start (FS)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_22:
                        return "Start-to-finish (SF)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraScheduler_XtraSchedulerStringTable_20:
                        return "Start-to-start (SS)";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.Starus_Busy:
                        return "Busy";
                    // The English reminder formats differ only by the trailing space, just as in
                    // the Arabic table.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_ReminderMessageFormat:
                        return " Alert{0} ";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_ReminderMessageFormat0:
                        return " Alert{0}";
                    // No case for DropDownMenu_ActionDelete appears in this table, so that id
                    // reaches the default and takes base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionNewReservation:
                        return "New Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionNewRecurringAppointment:
                        return "New Duplicated Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.DropDownMenu_ActionOpen:
                        return "Display Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerEditAppointmentForm_RemindBeforeFormat:
                        return "{0} Before Start";
                    // Same index-to-interval pairing as in the Arabic table: 75 to 5 minutes up
                    // through 81 to 60 minutes.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_77:
                        return "10 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_78:
                        return "15 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_79:
                        return "20 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_80:
                        return "30 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_75:
                        return "5 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_81:
                        return "60 Minute";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerStringTable_76:
                        return "6 Minutes";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerEditAppointmentForm_RecurrencePattern:
                        return "Canel Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerInplaceEditor_Copy:
                        return "Copy";
                    // English label-table captions for indices 0 to 3 and 5 to 9. Index 4 reaches
                    // the default case.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_7:
                        return "Annual Memories";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_6:
                        return "Birth Day";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_0:
                        return "Work";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_1:
                        return "Implortant";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_3:
                        return "Attendance Required";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_5:
                        return "Need Preparation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_8:
                        return "Doesn't Exist";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_2:
                        return "Personal";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerLabelStringTable_9:
                        return "Phone Call";
                    // This delete command case exists only in the English table. In the Arabic
                    // table the same id takes base text.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_DeleteAppointment:
                        return "Delete";
                    // English navigation tooltips. The today text carries both a leading and a
                    // trailing space.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateDateCaption:
                        return "Go to date";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateDate_Text:
                        return "Display this date";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerToolTip_NavigateToday:
                        return " Display today date ";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_BeginSearch:
                        return "Search Reservations";
                    // These two menu commands return the same literals as the new-reservation and
                    // new-recurring-reservation actions above.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ChangeAppointmentStatusMenu:
                        return "New Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ChangeAppointmentTypeMenu:
                        return "New Duplicated Reservation";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_DeleteAllEvents:
                        return "Delete All Events";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_EditAppointments:
                        return "Display Reservation";
                    // English view-switch captions. ShowFullWeek returns the monthly caption, as
                    // it does in the Arabic table.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowDayView:
                        return "Daily show";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullWeek:
                        return "Monthly show";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView:
                        return "Time Line show";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView:
                        return "Weakly show";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView:
                        return "Work Weak show";
                    // English time-scale captions cover the same indices as the Arabic table: 0,
                    // 1, 2, 4, 5, 8, 10, the title string and the menu item.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_0:
                        return "Changing display setting";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_0_TitleString:
                        return "Titles of display setting";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_1:
                        return "Daily";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_10:
                        return "Hour";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_2:
                        return "Monthly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_4:
                        return "Quarterly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_5:
                        return "Weakly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_8:
                        return "Annaully";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_TimeScaleVisibility_MenuItem:
                        return "Diplay System";
                    // ViewActions returns "Daily" here, while the Arabic table returns a single
                    // space for the same id.
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.SchedulerCommandGroup_ViewActions:
                        return "Daily";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullMonthView:
                        return "Monthly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView_Resources:
                        return "Time Line";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView_Resources:
                        return "Weakly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView_Resources:
                        return "Work Days";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowDayView_Resources:
                        return "Daily";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowFullMonthView_Resources:
                        return "Monthly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowTimelineView_Day:
                        return "Time Line";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWeekView_Day:
                        return "Weakly";
                    case DevExpress.XtraScheduler.Localization.SchedulerStringId.XtraSchedulerUICommandId_ShowWorkWeekView_Day:
                        return "Work Days";
                    // Catches every id without an explicit English case, including
                    // SchedulerCommandGroup_TimeScaleVisibility and DropDownMenu_ActionDelete.
                    default:
                        result = base.GetLocalizedString(id);
                        break;
                }
            }

            // By this point result always holds base text, because every table hit has already
            // returned from inside a switch.
            return result;
        }

     
    }
}
