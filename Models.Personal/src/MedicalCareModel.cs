using System;

namespace Models.Personal
{
    public class MedicalCareModel
    {
    }
}
