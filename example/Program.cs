/*
 * Runs the system once against the live database as a front end would, and prints what each BLL
 * call returns. It lists the grades and grade 1's subjects, adds a student and logs in with its
 * number, and adds two teachers. It then writes a result straight through SQLHelper and searches
 * for it. Finally it removes the result, the student and the example teachers. The rows are real,
 * so grade 1 must have at least one subject, or subjects[0] throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MySchool.BLL;
using MySchool.BLL.TeacherManager;
using MySchool.DAL;
using MySchool.model;
using MySchool.model.TeacherModel;

namespace MySchool.Example
{
    /// <summary>
    /// 示例：像前端一样调用BLL，并打印返回的结果
    /// </summary>
    class Program
    {
        static void Main()
        {
            foreach (Grade g in new GradeBLL().getAllGradeList())
                Console.WriteLine("Grade {0}: {1}", g.GradeId, g.GradeName);
            int gradeId = 1;
            List<Subject> subjects = new SubjectBLL().getAllSubjectByGradeId(gradeId);
            foreach (Subject s in subjects)
                Console.WriteLine("Subject {0}: {1}", s.SubjectId, s.SubjectName);

            StudentBLL studentBll = new StudentBLL();
            Student stu = new Student { LoginPwd = "123456", StudentName = "Example Student", Gender = "M", GradeId = gradeId,
                Phone = "555-0100", Address = "1 School Road", Birthday = new DateTime(2010, 5, 1), Email = "example@school.test" };
            Console.WriteLine("AddStudent: {0}", studentBll.AddStudent(stu));
            // AddStudent returns only a bool, so the number the database gave the new student is
            // looked up by name in the grade's list.
            int stuno = studentBll.getStudentsByGradeId(gradeId).Last(s => s.StudentName == stu.StudentName).StudentNo;
            Console.WriteLine("New student number: {0}", stuno);
            // 登录窗体把学号填在账号(StudentName)里
            Console.WriteLine("IsLogin: {0}", studentBll.IsLogin(new Student { StudentName = stuno.ToString(), LoginPwd = "123456" }));
            foreach (Student s in studentBll.getStudentsByGradeId(gradeId))
                Console.WriteLine("Student {0}: {1}, {2}, {3:yyyy-MM-dd}", s.StudentNo, s.StudentName, s.Phone, s.Birthday);

            TeacherBLL teacherBll = new TeacherBLL();
            // Teacher A goes to grade 1 and Teacher B to grade 2; each listed teacher's grade name
            // is read through GradeDH.
            teacherBll.AddTeacher(new Teacher { Name = "Example Teacher A", Age = 35, TeachYear = 10, GradeId = 1 });
            teacherBll.AddTeacher(new Teacher { Name = "Example Teacher B", Age = 41, TeachYear = 15, GradeId = 2 });
            List<Teacher> teachers = teacherBll.SelectAllTeacher();
            foreach (Teacher t in teachers)
                Console.WriteLine("Teacher {0}: {1}, age {2}, {3} years, {4}", t.Id, t.Name, t.Age, t.TeachYear, t.GradeDH.GradeName);

            // 程序里没有录入成绩的功能，这里直接写入一条成绩
            SQLHelper.ExecuteNonQuery("insert into result values(@no,@sub,@score,@date)", new SqlParameter("@no", stuno),
                new SqlParameter("@sub", subjects[0].SubjectId), new SqlParameter("@score", 92), new SqlParameter("@date", new DateTime(2026, 6, 30)));
            // A subject id of -1 matches any subject, and "Example" is matched as part of the
            // student name, as ResultTests shows.
            foreach (ResultExt r in new ResultBLL().getResultByParameter(-1, "Example"))
                Console.WriteLine("Result: {0}, {1}, {2}, {3:yyyy-MM-dd}", r.StudentName, r.SubjectName, r.StudentResult, r.ExamDate);

            // The result row is removed before its student, because it was written outside the BLL
            // and refers to the student by number.
            SQLHelper.ExecuteNonQuery("delete from result where studentno=@no", new SqlParameter("@no", stuno));
            Console.WriteLine("DeleteStudent: {0}", studentBll.DeleteStudent(stuno));
            // Takes every teacher whose name starts with "Example Teacher", including any left by
            // earlier runs, and deletes them in one DelTeacher call.
            int[] ids = teachers.Where(t => t.Name.StartsWith("Example Teacher")).Select(t => t.Id).ToArray();
            Console.WriteLine("DelTeacher: {0}", teacherBll.DelTeacher(ids));
        }
    }
}
