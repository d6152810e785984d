/*
 * Holds one exam result as plain data. Each property reads and writes its own backing field
 * directly, with no validation or conversion, so any value a caller assigns is kept as given.
 */
namespace MySchool.model
{
    using System;

    public class Result
    {
        private int studentNo;
        private int subjectId;
        /// <summary>
        /// Stored as a whole number with no range check, so a negative or out-of-range score is
        /// accepted unchanged.
        /// </summary>
        private int studentResult;
        /// <summary>
        /// Until it is assigned, this keeps DateTime's default value, DateTime.MinValue, which
        /// looks like any other date to callers.
        /// </summary>
        private DateTime examDate;
        private int id;

        public int StudentNo
        {
            get
            {
                return this.studentNo;
            }
            set
            {
                this.studentNo = value;
            }
        }

        public int SubjectId
        {
            get
            {
                return this.subjectId;
            }
            set
            {
                this.subjectId = value;
            }
        }

        public int StudentResult
        {
            get
            {
                return this.studentResult;
            }
            set
            {
                this.studentResult = value;
            }
        }

        public DateTime ExamDate
        {
            get
            {
                return this.examDate;
            }
            set
            {
                this.examDate = value;
            }
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }
}
