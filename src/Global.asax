<%@ Application Inherits="Student_evaluation.MvcApplication" Language="C#" %>
