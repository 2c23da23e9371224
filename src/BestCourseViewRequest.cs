using System;

namespace shared
{
    /// <summary>
    /// Запрос на получение сравнения курсов
    /// </summary>
    public class BestCourseViewRequest
    {
        /// <summary>
        /// Идентификатор пользовательской валюты для отдачи
        /// </summary>
        public int FromOuterId { get; set; }

        /// <summary>
        /// Идентификатор пользовательской валюты для получения
        /// </summary>
        public int ToOuterId { get; set; }

        /// <summary>
        /// Идентификатор системной валюты для отдачи
        /// </summary>
        public int FromId { get; set; }

        /// <summary>
        /// Идентификатор системной валюты для получения
        /// </summary>
        public int ToId { get; set; }

        /// <summary>
        /// Относительное время для апроксимации по значению ближайших результатов
        /// </summary>
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Строка запроса api коллекции запросов к курсам 
        /// </summary>
        /// <example>
        /// ?course=api/courses(id=12-3)&course=api/courses(id=1-5)&course=api/courses(id=1-2)
        /// </example>
        public string APICourses { get; set; }
    }
}
