namespace Geolog.ViewModels.Codificator
{
   /// Расчет похожести ИГЭ кодификатора с ИГЭ из коллекции ИГЭ проекта
   sealed class CodificatorIgeSimilarity
   {
      /// Имя ИГЭ
      public string IgeName { get; set; }

      /// Описание ИГЭ
      public string Description { get; set; }

      /// Геологический возраст
      public string GeoAgeString { get; set; }
      /// <summary>
      /// Carries the RTF form of the age next to the plain string for rich-text display.
      /// </summary>
      public string GeoAgeRtf { get; set; }

      /// Генетический индекс
      public string GeneticIndexesString { get; set; }
      public string GeneticIndexRtf { get; set; }

      /// Классификация
      public string ClassificationString { get; set; }

      /// Похожесть классификаций двух ИГЭ
      public double Similarity { get; set; }

      /// Похожесть классификаций двух ИГЭ в процентах
      public string SimilarityString => Similarity.ToString("F0") + "%";

      /// Исходный ИГЭ из кодификатора
      public CodificatorVM CodificatorIgeSource { get; set; }
   }
}
