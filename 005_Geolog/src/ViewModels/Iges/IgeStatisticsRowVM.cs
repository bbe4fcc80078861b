using Common.Data;
using Geolog.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Statistics;
using Sybedor.Iges;
using Sybedor.Iges.ParamNormResults;
using JetBrains.Annotations;
using Common.Utils;
using Common.EnumExtensions;

namespace Geolog.ViewModels.Iges
  {
    /// <summary>
    /// Строка таблицы статистики нормативных показателей ИГЭ
    /// </summary>
    public sealed class IgeStatisticsRowVM
      : StatisticsRowBaseVM<IgeNorm>
      {
      /// <summary>
      ///  точность преобразвания к строке (прудусмотрена для того чтобы переопределить стандартную из параметров)
      /// </summary>
      public int? Precision { private get; set; }
      /// <summary>
      /// Инициализирует новый экземпляр
      /// </summary>
      /// <param name="model">Отображаемая модель</param>
      /// <param name="param">тип отображаемого расчетного параметра</param>
      [UsedByActivator]
      public IgeStatisticsRowVM( IgeNorm model, NormParam param )
        : base( model, param )
        { }

      /// <summary>
      ///   Преобразует показатель к строке для текущего расчетного параметра
      /// </summary>
      /// <param name="p">Тип показателя</param>
      /// <returns>Прооебразованное к строке значение</returns>
      private string ToString( SoilProbeParams p )
        {
        // Looks up the statistics record for property p in the engineering-geological element's
        // model. Every *Bind property goes through this method, so any change here affects the
        // whole row.
        var r = Model[ p ];
        // If the model has no record for this property, the cell is left empty. In that case the
        // statistic named by Param is never read.
        if ( r == null ) return string.Empty;
        // Picks out the statistic this row shows (mean, deviation and so on) from the property's
        // record. It may have no value even when the record exists.
        double? value = r[ Param ];

        // Precision is set only from outside, since its getter is private. When it is unset, each
        // property's precision comes from the user's display settings.
        if ( !Precision.HasValue )
          {
          // Reads the precision for this property from the user's display options, with 2 digits
          // as the fallback. For example, a property with no setting is shown with 2 decimal
          // places.
          int prec = VMLocator.GlobalStatic.Options.UI.SoilParamDisplayOptions.GetPrecisionOrDefault( p, 2 );
          // On this settings path a zero is formatted like any other number. The empty-cell rule
          // for zero applies only when a precision override is set.
          return value.ToString( prec );  // Получаем точность из настроек
          }

        // A zero check happens only for a present value. A missing value skips it and goes
        // straight to formatting with the override.
        if ( value.HasValue && value.Value.IsZero() )
          {
            // With an explicit precision of 0, a stored zero is shown as an empty cell rather than
            // formatted. With any other override, zero is formatted like any other value.
            if ( Precision.Value == 0 ) return string.Empty;
          }

        // Formats the value with the override precision. This covers nonzero values, missing
        // values, and zeros when the override is not 0.
        return value.ToString( Precision.Value );
        }




      /// <summary>
      ///   Возвращает строковое представление показателя 'Stb'.
      /// </summary>
      /// <value>Строковое представление показателя 'Stb'.</value>
      public string StBind => ToString( SoilProbeParams.Stb );

      /// <summary>
      ///   Возвращает строковое представление показателя 'L'.
      /// </summary>
      /// <value>Строковое представление показателя 'L'.</value>
      public string LBind => ToString( SoilProbeParams.L );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ocr'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ocr'.</value>
      public string OcrBind => ToString( SoilProbeParams.Ocr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Fl'.
      /// </summary>
      /// <value>Строковое представление показателя 'Fl'.</value>
      public string FlBind => ToString( SoilProbeParams.Fl );

      /// <summary>
      ///   Возвращает строковое представление показателя 'W'.
      /// </summary>
      /// <value>Строковое представление показателя 'W'.</value>
      public string WBind => ToString( SoilProbeParams.W );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wexp'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wexp'.</value>
      public string WExpBind => ToString( SoilProbeParams.Wexp );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wless2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wless2'.</value>
      public string WLess2Bind => ToString( SoilProbeParams.Wless2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wmore2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wmore2'.</value>
      public string WMore2Bind => ToString( SoilProbeParams.Wmore2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wl'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wl'.</value>
      public string WlBind => ToString( SoilProbeParams.Wl );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wp'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wp'.</value>
      public string WpBind => ToString( SoilProbeParams.Wp );



      /// <summary>
      ///   Возвращает строковое представление показателя 'Wh'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wh'.</value>
      public string WhBind => ToString( SoilProbeParams.Wh );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ip'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ip'.</value>
      public string IpBind => ToString( SoilProbeParams.Ip );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Il'.
      /// </summary>
      /// <value>Строковое представление показателя 'Il'.</value>
      public string IlBind => ToString( SoilProbeParams.Il );

      /// <summary>
      ///   Возвращает строковое представление показателя 'IlLess2'.
      /// </summary>
      /// <value>Строковое представление показателя 'IlLess2'.</value>
      public string IlLess2Bind => ToString( SoilProbeParams.IlLess2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cb'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cb'.</value>
      public string CbBind => ToString( SoilProbeParams.Cb );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CbBroken'.
      /// </summary>
      /// <value>Строковое представление показателя 'CbBroken'.</value>
      public string CbBrokenBind => ToString( SoilProbeParams.CbBroken );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ps'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ps'.</value>
      public string PsBind => ToString( SoilProbeParams.Ps );

      /// <summary>
      /// Возвращает строковое представление показателя 'P'.
      /// </summary>
      /// <value>Строковое представление показателя 'P'.</value>
      public string PBind => ToString( SoilProbeParams.P );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pd'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pd'.</value>
      public string PdBind => ToString( SoilProbeParams.Pd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'N'.
      /// </summary>
      /// <value>Строковое представление показателя 'N'.</value>
      public string NBind => ToString( SoilProbeParams.N );

      /// <summary>
      ///   Возвращает строковое представление показателя 'E'.
      /// </summary>
      /// <value>Строковое представление показателя 'E'.</value>
      public string EBind => ToString( SoilProbeParams.E );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wsat'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wsat'.</value>
      public string WsatBind => ToString( SoilProbeParams.Wsat );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ilsat'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ilsat'.</value>
      public string IlsatBind => ToString( SoilProbeParams.Ilsat );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Psat'.
      /// </summary>
      /// <value>Строковое представление показателя 'Psat'.</value>
      public string PsatBind => ToString( SoilProbeParams.Psat );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Sr'.
      /// </summary>
      /// <value>Строковое представление показателя 'Sr'.</value>
      public string SrBind => ToString( SoilProbeParams.Sr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'R'.
      /// </summary>
      /// <value>Строковое представление показателя 'R'.</value>
      public string RBind => ToString( SoilProbeParams.R );

      /// <summary>
      ///   Возвращает строковое представление показателя 'MaxDensityDrySoil'.
      /// </summary>
      /// <value>
      ///   Строковое представление показателя 'MaxDensityDrySoil'.
      /// </value>
      public string MaxDensityDrySoilBind
          => ToString( SoilProbeParams.MaxDensityDrySoil );

      /// <summary>
      ///   Возвращает строковое представление показателя 'OptimalWet'.
      /// </summary>
      /// <value>Строковое представление показателя 'OptimalWet'.</value>
      public string OptimalWetBind => ToString( SoilProbeParams.OptimalWet );

      /// <summary>
      ///   Возвращает строковое представление показателя 'MaxDensityDrySoilWithLargeParticles'.
      /// </summary>
      /// <value>
      ///   Строковое представление показателя 'MaxDensityDrySoilWithLargeParticles'.
      /// </value>
      public string MaxDensityDrySoilWithLargeParticlesBind
          => ToString( SoilProbeParams.MaxDensityDrySoilWithLargeParticles );

      /// <summary>
      ///   Возвращает строковое представление показателя 'OptimalWetWithLargeParticles'.
      /// </summary>
      /// <value>
      ///   Строковое представление показателя 'OptimalWetWithLargeParticles'.
      /// </value>
      public string OptimalWetWithLargeParticlesBind
          => ToString( SoilProbeParams.OptimalWetWithLargeParticles );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Esw'.
      /// </summary>
      /// <value>Строковое представление показателя 'Esw'.</value>
      public string EswBind => ToString( SoilProbeParams.Esw );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Psw'.
      /// </summary>
      /// <value>Строковое представление показателя 'Psw'.</value>
      public string PswBind => ToString( SoilProbeParams.Psw );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wsw'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wsw'.</value>
      public string WswBind => ToString( SoilProbeParams.Wsw );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wm'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wm'.</value>
      public string WmBind => ToString( SoilProbeParams.Wm );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wtot'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wtot'.</value>
      public string WtotBind => ToString( SoilProbeParams.Wtot );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ww'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ww'.</value>
      public string WwBind => ToString( SoilProbeParams.Ww );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pm'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pm'.</value>
      public string PmBind => ToString( SoilProbeParams.Pm );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pf'.</value>
      public string PfBind => ToString( SoilProbeParams.Pf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wi'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wi'.</value>
      public string WiBind => ToString( SoilProbeParams.Wi );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wic'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wic'.</value>
      public string WicBind => ToString( SoilProbeParams.Wic );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pdf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pdf'.</value>
      public string PdfBind => ToString( SoilProbeParams.Pdf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Itot'.
      /// </summary>
      /// <value>Строковое представление показателя 'Itot'.</value>
      public string ItotBind => ToString( SoilProbeParams.Itot );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ii'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ii'.</value>
      public string IiBind => ToString( SoilProbeParams.Ii );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Iic'.
      /// </summary>
      /// <value>Строковое представление показателя 'Iic'.</value>
      public string IicBind => ToString( SoilProbeParams.Iic );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ef'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ef'.</value>
      public string EfBind => ToString( SoilProbeParams.Ef );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Srf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Srf'.</value>
      public string SrfBind => ToString( SoilProbeParams.Srf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cps'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cps'.</value>
      public string CpsBind => ToString( SoilProbeParams.Cps );

      /// <summary>
      ///   Возвращает строковое представление показателя 'PThawFrozen'.
      /// </summary>
      /// <value>Строковое представление показателя 'PThawFrozen'.</value>
      public string PThawFrozenBind => ToString( SoilProbeParams.PThawFrozen );

      /// <summary>
      ///   Возвращает строковое представление показателя 'PdThawFrozen'.
      /// </summary>
      /// <value>Строковое представление показателя 'PdThawFrozen'.</value>
      public string PdThawFrozenBind => ToString( SoilProbeParams.PdThawFrozen );

      /// <summary>
      ///   Возвращает строковое представление показателя 'NFrozen'.
      /// </summary>
      /// <value>Строковое представление показателя 'NFrozen'.</value>
      public string NFrozenBind => ToString( SoilProbeParams.NFrozen );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EThawFrozen'.
      /// </summary>
      /// <value>
      ///   Строковое представление показателя 'EThawFrozen'.
      /// </value>
      public string EThawFrozenBind => ToString( SoilProbeParams.EThawFrozen );

      /// <summary>
      ///   Возвращает строковое представление показателя 'SrThawFrozen'.
      /// </summary>
      /// <value>Строковое представление показателя 'SrThawFrozen'.</value>
      public string SrThawFrozenBind => ToString( SoilProbeParams.SrThawFrozen );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T'.
      /// </summary>
      /// <value>Строковое представление показателя 'T'.</value>
      public string TBind => ToString( SoilProbeParams.T );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Tbf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Tbf'.</value>
      public string TbfBind => ToString( SoilProbeParams.Tbf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cf'.</value>
      public string CfBind => ToString( SoilProbeParams.Cf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cth'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cth'.</value>
      public string CthBind => ToString( SoilProbeParams.Cth );

      /// <summary>
      ///   Возвращает строковое представление показателя 'LambdaF'.
      /// </summary>
      /// <value>Строковое представление показателя 'LambdaF'.</value>
      public string LambdaFBind => ToString( SoilProbeParams.LambdaF );

      /// <summary>
      ///   Возвращает строковое представление показателя 'LambdaTh'.
      /// </summary>
      /// <value>Строковое представление показателя 'LambdaTh'.</value>
      public string LambdaThBind => ToString( SoilProbeParams.LambdaTh );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Lv'.
      /// </summary>
      /// <value>Строковое представление показателя 'Lv'.</value>
      public string LvBind => ToString( SoilProbeParams.Lv );

      #region Компрессионные показатели неводонасыщенных мерзлых грунтов
      /// <summary>
      ///   Возвращает строковое представление показателя 'PsigPrCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'PsigPrCompr'.</value>
      public string PSigPrComprBind => ToString( SoilProbeParams.PsigPrCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Psl'.
      /// </summary>
      /// <value>Строковое представление показателя 'Psl'.</value>
      public string PslComprBind => ToString( SoilProbeParams.Psl );

      /// <summary>
      ///   Возвращает строковое представление показателя 'SigPrCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'SigPrCompr'.</value>
      public string SigPrComprBind => ToString( SoilProbeParams.SigPrCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EkCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EkCompr'.</value>
      public string EkComprBind => ToString( SoilProbeParams.EkCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EkMkCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EkMkCompr'.</value>
      public string EkMkComprBind => ToString( SoilProbeParams.EkMkCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EkWCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EkWCompr'.</value>
      public string EkWComprBind => ToString( SoilProbeParams.EkWCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EkMkWCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EkMkWCompr'.</value>
      public string EkMkWComprBind => ToString( SoilProbeParams.EkMkWCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EpovtCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EpovtCompr'.</value>
      public string EpovtComprBind => ToString( SoilProbeParams.EpovtCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EpovtMkCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EpovtMkCompr'.</value>
      public string EpovtMkComprBind => ToString( SoilProbeParams.EpovtMkCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EpovtWCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EpovtWCompr'.</value>
      public string EpovtWComprBind => ToString( SoilProbeParams.EpovtWCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EpovtMkWCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EpovtMkWCompr'.</value>
      public string EpovtMkWComprBind => ToString( SoilProbeParams.EpovtMkWCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EuprCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EuprCompr'.</value>
      public string EuprComprBind => ToString( SoilProbeParams.EuprCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'EuprWCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'EuprWCompr'.</value>
      public string EuprWComprBind => ToString( SoilProbeParams.EuprWCompr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CpModuleCompr'.
      /// </summary>
      /// <value>Строковое представление показателя 'CpModuleCompr'.</value>
      public string CpModuleComprBind => ToString( SoilProbeParams.CpModuleCompr );

      #endregion Компрессионные показатели неводонасыщенных мерзлых грунтов

      #region Расчетные физические характеристики мерзлых связных грунтов

      /// <summary>
      ///   Возвращает строковое представление показателя 'ThawCoefficient'.
      /// </summary>
      /// <value>Строковое представление показателя 'ThawCoefficient'.</value>
      public string ThawCoefficientBind => ToString( SoilProbeParams.ThawCoefficient );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CompressibilityCoefficient'.
      /// </summary>
      /// <value>
      ///   Строковое представление показателя 'CompressibilityCoefficient'.
      /// </value>
      public string CompressibilityCoefficientBind => ToString( SoilProbeParams.CompressibilityCoefficient );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ConsolSqrtTimeCnu'.
      /// </summary>
      /// <value>Строковое представление показателя 'ConsolSqrtTimeCnu'.</value>
      public string ConsolSqrtTimeCnuBind => ToString( SoilProbeParams.ConsolSqrtTimeCnu );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ConsolLgCnu'.
      /// </summary>
      /// <value>Строковое представление показателя 'ConsolLgCnu'.</value>
      public string ConsolLgCnuBind => ToString( SoilProbeParams.ConsolLgCnu );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ConsolLgCalpha'.
      /// </summary>
      /// <value>Строковое представление показателя 'ConsolLgCalpha'.</value>
      public string ConsolLgCalphaBind => ToString( SoilProbeParams.ConsolLgCalpha );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FreezingSmRaf'.
      /// </summary>
      /// <value>Строковое представление показателя 'FreezingSmRaf'.</value>
      public string FreezingSmRafBind => ToString( SoilProbeParams.FreezingSmRaf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FreezingSсRaf'.
      /// </summary>
      /// <value>Строковое представление показателя 'FreezingSсRaf'.</value>
      public string FreezingScRafBind => ToString( SoilProbeParams.FreezingScRaf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FreezingSsRaf'.
      /// </summary>
      /// <value>Строковое представление показателя 'FreezingSsRaf'.</value>
      public string FreezingSsRafBind => ToString( SoilProbeParams.FreezingSsRaf );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CompressFrozenEf'.
      /// </summary>
      /// <value>Строковое представление показателя 'CompressFrozenEf'.</value>
      public string CompressFrozenEfBind => ToString( SoilProbeParams.CompressFrozenEf );

      #endregion Расчетные физические характеристики мерзлых связных грунтов

      #region Параметры для вычисления сдвиговой прочности

      #region Результаты испытаний трехосным сжатием в условиях Н-Н

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma11Nn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma11Nn'.</value>
      public string TriaxSigma11NnBind => ToString( SoilProbeParams.TriaxSigma11Nn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma12Nn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma12Nn'.</value>
      public string TriaxSigma12NnBind => ToString( SoilProbeParams.TriaxSigma12Nn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma13Nn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma13Nn'.</value>
      public string TriaxSigma13NnBind => ToString( SoilProbeParams.TriaxSigma13Nn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma14Nn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma14Nn'.</value>
      public string TriaxSigma14NnBind => ToString( SoilProbeParams.TriaxSigma14Nn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma15Nn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma15Nn'.</value>
      public string TriaxSigma15NnBind => ToString( SoilProbeParams.TriaxSigma15Nn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxFiNn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxFiNn'.</value>
      public string TriaxFiNnBind => ToString( SoilProbeParams.TriaxFiNn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxCNn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxCNn'.</value>
      public string TriaxCNnBind => ToString( SoilProbeParams.TriaxCNn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectFiNn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectFiNn'.</value>
      public string TriaxEffectFiNnBind => ToString( SoilProbeParams.TriaxEffectFiNn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectCNn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectCNn'.</value>
      public string TriaxEffectCNnBind => ToString( SoilProbeParams.TriaxEffectCNn );

      #endregion Результаты испытаний трехосным сжатием в условиях Н-Н

      #region Результаты УСБС в условиях К-Н

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma11Kn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma11Kn'.</value>
      public string TriaxSigma11KnBind => ToString( SoilProbeParams.TriaxSigma11Kn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma12Kn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma12Kn'.</value>
      public string TriaxSigma12KnBind => ToString( SoilProbeParams.TriaxSigma12Kn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma13Kn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma13Kn'.</value>
      public string TriaxSigma13KnBind => ToString( SoilProbeParams.TriaxSigma13Kn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma14Kn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma14Kn'.</value>
      public string TriaxSigma14KnBind => ToString( SoilProbeParams.TriaxSigma14Kn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma15Kn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma15Kn'.</value>
      public string TriaxSigma15KnBind => ToString( SoilProbeParams.TriaxSigma15Kn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxFiKn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxFiKn'.</value>
      public string TriaxFiKnBind => ToString( SoilProbeParams.TriaxFiKn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxCKn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxCKn'.</value>
      public string TriaxCKnBind => ToString( SoilProbeParams.TriaxCKn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectFiKn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectFiKn'.</value>
      public string TriaxEffectFiKnBind => ToString( SoilProbeParams.TriaxEffectFiKn );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectCKn'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectCKn'.</value>
      public string TriaxEffectCKnBind => ToString( SoilProbeParams.TriaxEffectCKn );

      #endregion Результаты УСБС в условиях К-Н

      #region Результаты консолидированно-дренированных испытаний

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma11Kd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma11Kd'.</value>
      public string TriaxSigma11KdBind => ToString( SoilProbeParams.TriaxSigma11Kd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma12Kd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma12Kd'.</value>
      public string TriaxSigma12KdBind => ToString( SoilProbeParams.TriaxSigma12Kd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma13Kd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma13Kd'.</value>
      public string TriaxSigma13KdBind => ToString( SoilProbeParams.TriaxSigma13Kd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma14Kd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma14Kd'.</value>
      public string TriaxSigma14KdBind => ToString( SoilProbeParams.TriaxSigma14Kd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxSigma15Kd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxSigma15Kd'.</value>
      public string TriaxSigma15KdBind => ToString( SoilProbeParams.TriaxSigma15Kd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxFiKd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxFiKd'.</value>
      public string TriaxFiKdBind => ToString( SoilProbeParams.TriaxFiKd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxCKd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxCKd'.</value>
      public string TriaxCKdBind => ToString( SoilProbeParams.TriaxCKd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectFiKd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectFiKd'.</value>
      public string TriaxEffectFiKdBind => ToString( SoilProbeParams.TriaxEffectFiKd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxEffectCKd'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxEffectCKd'.</value>
      public string TriaxEffectCKdBind => ToString( SoilProbeParams.TriaxEffectCKd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxCu'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxCu'.</value>
      public string TriaxCuBind => ToString( SoilProbeParams.TriaxCu );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxModule'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxModule'.</value>
      public string TriaxModuleBind => ToString( SoilProbeParams.TriaxModule );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxV'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxV'.</value>
      public string TriaxVBind => ToString( SoilProbeParams.TriaxV );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxG'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxG'.</value>
      public string TriaxGBind => ToString( SoilProbeParams.TriaxG );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TriaxK'.
      /// </summary>
      /// <value>Строковое представление показателя 'TriaxK'.</value>
      public string TriaxKBind => ToString( SoilProbeParams.TriaxK );

      #endregion Результаты консолидированно-дренированных испытаний

      #region Срез-КОРРЕКЦИЯ

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KpShift1'.</value>
      public string T0025KpShift1Bind => ToString( SoilProbeParams.T0025KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KpShift1'.</value>
      public string T005KpShift1Bind => ToString( SoilProbeParams.T005KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KpShift1'.</value>
      public string T0075KpShift1Bind => ToString( SoilProbeParams.T0075KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KpShift1'.</value>
      public string T01KpShift1Bind => ToString( SoilProbeParams.T01KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KpShift1'.</value>
      public string T0125KpShift1Bind => ToString( SoilProbeParams.T0125KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KpShift1'.</value>
      public string T015KpShift1Bind => ToString( SoilProbeParams.T015KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KpShift1'.</value>
      public string T02KpShift1Bind => ToString( SoilProbeParams.T02KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KpShift1'.</value>
      public string T03KpShift1Bind => ToString( SoilProbeParams.T03KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KpShift1'.</value>
      public string T05KpShift1Bind => ToString( SoilProbeParams.T05KpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KpShift2'.</value>
      public string T0025KpShift2Bind => ToString( SoilProbeParams.T0025KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KpShift2'.</value>
      public string T005KpShift2Bind => ToString( SoilProbeParams.T005KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KpShift2'.</value>
      public string T0075KpShift2Bind => ToString( SoilProbeParams.T0075KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KpShift2'.</value>
      public string T01KpShift2Bind => ToString( SoilProbeParams.T01KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KpShift2'.</value>
      public string T0125KpShift2Bind => ToString( SoilProbeParams.T0125KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KpShift2'.</value>
      public string T015KpShift2Bind => ToString( SoilProbeParams.T015KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KpShift2'.</value>
      public string T02KpShift2Bind => ToString( SoilProbeParams.T02KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KpShift2'.</value>
      public string T03KpShift2Bind => ToString( SoilProbeParams.T03KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KpShift2'.</value>
      public string T05KpShift2Bind => ToString( SoilProbeParams.T05KpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KpShift3'.</value>
      public string T0025KpShift3Bind => ToString( SoilProbeParams.T0025KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KpShift3'.</value>
      public string T005KpShift3Bind => ToString( SoilProbeParams.T005KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KpShift3'.</value>
      public string T0075KpShift3Bind => ToString( SoilProbeParams.T0075KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KpShift3'.</value>
      public string T01KpShift3Bind => ToString( SoilProbeParams.T01KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KpShift3'.</value>
      public string T0125KpShift3Bind => ToString( SoilProbeParams.T0125KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KpShift3'.</value>
      public string T015KpShift3Bind => ToString( SoilProbeParams.T015KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KpShift3'.</value>
      public string T02KpShift3Bind => ToString( SoilProbeParams.T02KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KpShift3'.</value>
      public string T03KpShift3Bind => ToString( SoilProbeParams.T03KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KpShift3'.</value>
      public string T05KpShift3Bind => ToString( SoilProbeParams.T05KpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKpShift1'.</value>
      public string CKpShift1Bind => ToString( SoilProbeParams.CKpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKpShift1'.</value>
      public string FiKpShift1Bind => ToString( SoilProbeParams.FiKpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKpShift1'.</value>
      public string TanFiKpShift1Bind => ToString( SoilProbeParams.TanFiKpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKpShift2'.</value>
      public string CKpShift2Bind => ToString( SoilProbeParams.CKpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKpShift2'.</value>
      public string FiKpShift2Bind => ToString( SoilProbeParams.FiKpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKpShift2'.</value>
      public string TanFiKpShift2Bind => ToString( SoilProbeParams.TanFiKpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKpShift3'.</value>
      public string CKpShift3Bind => ToString( SoilProbeParams.CKpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKpShift3'.</value>
      public string FiKpShift3Bind => ToString( SoilProbeParams.FiKpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKpShift3'.</value>
      public string TanFiKpShift3Bind => ToString( SoilProbeParams.TanFiKpShift3 );

      #endregion Срез-КОРРЕКЦИЯ

      #region Срез-КЭ-1

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KvShift1'.</value>
      public string T0025KvShift1Bind => ToString( SoilProbeParams.T0025KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KvShift1'.</value>
      public string T005KvShift1Bind => ToString( SoilProbeParams.T005KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KvShift1'.</value>
      public string T0075KvShift1Bind => ToString( SoilProbeParams.T0075KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KvShift1'.</value>
      public string T01KvShift1Bind => ToString( SoilProbeParams.T01KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KvShift1'.</value>
      public string T0125KvShift1Bind => ToString( SoilProbeParams.T0125KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KvShift1'.</value>
      public string T015KvShift1Bind => ToString( SoilProbeParams.T015KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KvShift1'.</value>
      public string T02KvShift1Bind => ToString( SoilProbeParams.T02KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KvShift1'.</value>
      public string T03KvShift1Bind => ToString( SoilProbeParams.T03KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KvShift1'.</value>
      public string T05KvShift1Bind => ToString( SoilProbeParams.T05KvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KvShift2'.</value>
      public string T0025KvShift2Bind => ToString( SoilProbeParams.T0025KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KvShift2'.</value>
      public string T005KvShift2Bind => ToString( SoilProbeParams.T005KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KvShift2'.</value>
      public string T0075KvShift2Bind => ToString( SoilProbeParams.T0075KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KvShift2'.</value>
      public string T01KvShift2Bind => ToString( SoilProbeParams.T01KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KvShift2'.</value>
      public string T0125KvShift2Bind => ToString( SoilProbeParams.T0125KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KvShift2'.</value>
      public string T015KvShift2Bind => ToString( SoilProbeParams.T015KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KvShift2'.</value>
      public string T02KvShift2Bind => ToString( SoilProbeParams.T02KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KvShift2'.</value>
      public string T03KvShift2Bind => ToString( SoilProbeParams.T03KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KvShift2'.</value>
      public string T05KvShift2Bind => ToString( SoilProbeParams.T05KvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KvShift3'.</value>
      public string T0025KvShift3Bind => ToString( SoilProbeParams.T0025KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KvShift3'.</value>
      public string T005KvShift3Bind => ToString( SoilProbeParams.T005KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KvShift3'.</value>
      public string T0075KvShift3Bind => ToString( SoilProbeParams.T0075KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KvShift3'.</value>
      public string T01KvShift3Bind => ToString( SoilProbeParams.T01KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KvShift3'.</value>
      public string T0125KvShift3Bind => ToString( SoilProbeParams.T0125KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KvShift3'.</value>
      public string T015KvShift3Bind => ToString( SoilProbeParams.T015KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KvShift3'.</value>
      public string T02KvShift3Bind => ToString( SoilProbeParams.T02KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KvShift3'.</value>
      public string T03KvShift3Bind => ToString( SoilProbeParams.T03KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KvShift3'.</value>
      public string T05KvShift3Bind => ToString( SoilProbeParams.T05KvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKvShift1'.</value>
      public string CKvShift1Bind => ToString( SoilProbeParams.CKvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKvShift1'.</value>
      public string FiKvShift1Bind => ToString( SoilProbeParams.FiKvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKvShift1'.</value>
      public string TanFiKvShift1Bind => ToString( SoilProbeParams.TanFiKvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKvShift2'.</value>
      public string CKvShift2Bind => ToString( SoilProbeParams.CKvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKvShift2'.</value>
      public string FiKvShift2Bind => ToString( SoilProbeParams.FiKvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKvShift2'.</value>
      public string TanFiKvShift2Bind => ToString( SoilProbeParams.TanFiKvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKvShift3'.</value>
      public string CKvShift3Bind => ToString( SoilProbeParams.CKvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKvShift3'.</value>
      public string FiKvShift3Bind => ToString( SoilProbeParams.FiKvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKvShift3'.</value>
      public string TanFiKvShift3Bind => ToString( SoilProbeParams.TanFiKvShift3 );

      #endregion Срез-КЭ-1

      #region Срез-КД-В

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KzvShift1'.</value>
      public string T0025KzvShift1Bind => ToString( SoilProbeParams.T0025KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KzvShift1'.</value>
      public string T005KzvShift1Bind => ToString( SoilProbeParams.T005KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KzvShift1'.</value>
      public string T0075KzvShift1Bind => ToString( SoilProbeParams.T0075KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KzvShift1'.</value>
      public string T01KzvShift1Bind => ToString( SoilProbeParams.T01KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KzvShift1'.</value>
      public string T0125KzvShift1Bind => ToString( SoilProbeParams.T0125KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KzvShift1'.</value>
      public string T015KzvShift1Bind => ToString( SoilProbeParams.T015KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KzvShift1'.</value>
      public string T02KzvShift1Bind => ToString( SoilProbeParams.T02KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KzvShift1'.</value>
      public string T03KzvShift1Bind => ToString( SoilProbeParams.T03KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KzvShift1'.</value>
      public string T05KzvShift1Bind => ToString( SoilProbeParams.T05KzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KzvShift2'.</value>
      public string T0025KzvShift2Bind => ToString( SoilProbeParams.T0025KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KzvShift2'.</value>
      public string T005KzvShift2Bind => ToString( SoilProbeParams.T005KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KzvShift2'.</value>
      public string T0075KzvShift2Bind => ToString( SoilProbeParams.T0075KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KzvShift2'.</value>
      public string T01KzvShift2Bind => ToString( SoilProbeParams.T01KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KzvShift2'.</value>
      public string T0125KzvShift2Bind => ToString( SoilProbeParams.T0125KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KzvShift2'.</value>
      public string T015KzvShift2Bind => ToString( SoilProbeParams.T015KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KzvShift2'.</value>
      public string T02KzvShift2Bind => ToString( SoilProbeParams.T02KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KzvShift2'.</value>
      public string T03KzvShift2Bind => ToString( SoilProbeParams.T03KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KzvShift2'.</value>
      public string T05KzvShift2Bind => ToString( SoilProbeParams.T05KzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025KzvShift3'.</value>
      public string T0025KzvShift3Bind => ToString( SoilProbeParams.T0025KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005KzvShift3'.</value>
      public string T005KzvShift3Bind => ToString( SoilProbeParams.T005KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075KzvShift3'.</value>
      public string T0075KzvShift3Bind => ToString( SoilProbeParams.T0075KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01KzvShift3'.</value>
      public string T01KzvShift3Bind => ToString( SoilProbeParams.T01KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125KzvShift3'.</value>
      public string T0125KzvShift3Bind => ToString( SoilProbeParams.T0125KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015KzvShift3'.</value>
      public string T015KzvShift3Bind => ToString( SoilProbeParams.T015KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02KzvShift3'.</value>
      public string T02KzvShift3Bind => ToString( SoilProbeParams.T02KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03KzvShift3'.</value>
      public string T03KzvShift3Bind => ToString( SoilProbeParams.T03KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05KzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05KzvShift3'.</value>
      public string T05KzvShift3Bind => ToString( SoilProbeParams.T05KzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKzvShift1'.</value>
      public string CKzvShift1Bind => ToString( SoilProbeParams.CKzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKzvShift1'.</value>
      public string FiKzvShift1Bind => ToString( SoilProbeParams.FiKzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKzvShift1'.</value>
      public string TanFiKzvShift1Bind => ToString( SoilProbeParams.TanFiKzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKzvShift2'.</value>
      public string CKzvShift2Bind => ToString( SoilProbeParams.CKzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKzvShift2'.</value>
      public string FiKzvShift2Bind => ToString( SoilProbeParams.FiKzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKzvShift2'.</value>
      public string TanFiKzvShift2Bind => ToString( SoilProbeParams.TanFiKzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CKzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CKzvShift3'.</value>
      public string CKzvShift3Bind => ToString( SoilProbeParams.CKzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiKzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiKzvShift3'.</value>
      public string FiKzvShift3Bind => ToString( SoilProbeParams.FiKzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiKzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiKzvShift3'.</value>
      public string TanFiKzvShift3Bind => ToString( SoilProbeParams.TanFiKzvShift3 );

      #endregion Срез-КД-В

      #region Срез-НП-1

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NpShift1'.</value>
      public string T0025NpShift1Bind => ToString( SoilProbeParams.T0025NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NpShift1'.</value>
      public string T005NpShift1Bind => ToString( SoilProbeParams.T005NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NpShift1'.</value>
      public string T0075NpShift1Bind => ToString( SoilProbeParams.T0075NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NpShift1'.</value>
      public string T01NpShift1Bind => ToString( SoilProbeParams.T01NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NpShift1'.</value>
      public string T0125NpShift1Bind => ToString( SoilProbeParams.T0125NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NpShift1'.</value>
      public string T015NpShift1Bind => ToString( SoilProbeParams.T015NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NpShift1'.</value>
      public string T02NpShift1Bind => ToString( SoilProbeParams.T02NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NpShift1'.</value>
      public string T03NpShift1Bind => ToString( SoilProbeParams.T03NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NpShift1'.</value>
      public string T05NpShift1Bind => ToString( SoilProbeParams.T05NpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NpShift2'.</value>
      public string T0025NpShift2Bind => ToString( SoilProbeParams.T0025NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NpShift2'.</value>
      public string T005NpShift2Bind => ToString( SoilProbeParams.T005NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NpShift2'.</value>
      public string T0075NpShift2Bind => ToString( SoilProbeParams.T0075NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NpShift2'.</value>
      public string T01NpShift2Bind => ToString( SoilProbeParams.T01NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NpShift2'.</value>
      public string T0125NpShift2Bind => ToString( SoilProbeParams.T0125NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NpShift2'.</value>
      public string T015NpShift2Bind => ToString( SoilProbeParams.T015NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NpShift2'.</value>
      public string T02NpShift2Bind => ToString( SoilProbeParams.T02NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NpShift2'.</value>
      public string T03NpShift2Bind => ToString( SoilProbeParams.T03NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NpShift2'.</value>
      public string T05NpShift2Bind => ToString( SoilProbeParams.T05NpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NpShift3'.</value>
      public string T0025NpShift3Bind => ToString( SoilProbeParams.T0025NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NpShift3'.</value>
      public string T005NpShift3Bind => ToString( SoilProbeParams.T005NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NpShift3'.</value>
      public string T0075NpShift3Bind => ToString( SoilProbeParams.T0075NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NpShift3'.</value>
      public string T01NpShift3Bind => ToString( SoilProbeParams.T01NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NpShift3'.</value>
      public string T0125NpShift3Bind => ToString( SoilProbeParams.T0125NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NpShift3'.</value>
      public string T015NpShift3Bind => ToString( SoilProbeParams.T015NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NpShift3'.</value>
      public string T02NpShift3Bind => ToString( SoilProbeParams.T02NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NpShift3'.</value>
      public string T03NpShift3Bind => ToString( SoilProbeParams.T03NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NpShift3'.</value>
      public string T05NpShift3Bind => ToString( SoilProbeParams.T05NpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNpShift1'.</value>
      public string CNpShift1Bind => ToString( SoilProbeParams.CNpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNpShift1'.</value>
      public string FiNpShift1Bind => ToString( SoilProbeParams.FiNpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNpShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNpShift1'.</value>
      public string TanFiNpShift1Bind => ToString( SoilProbeParams.TanFiNpShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNpShift2'.</value>
      public string CNpShift2Bind => ToString( SoilProbeParams.CNpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNpShift2'.</value>
      public string FiNpShift2Bind => ToString( SoilProbeParams.FiNpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNpShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNpShift2'.</value>
      public string TanFiNpShift2Bind => ToString( SoilProbeParams.TanFiNpShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNpShift3'.</value>
      public string CNpShift3Bind => ToString( SoilProbeParams.CNpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNpShift3'.</value>
      public string FiNpShift3Bind => ToString( SoilProbeParams.FiNpShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNpShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNpShift3'.</value>
      public string TanFiNpShift3Bind => ToString( SoilProbeParams.TanFiNpShift3 );

      #endregion Срез-НП-1

      #region Срез-НВ-2

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NvShift1'.</value>
      public string T0025NvShift1Bind => ToString( SoilProbeParams.T0025NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NvShift1'.</value>
      public string T005NvShift1Bind => ToString( SoilProbeParams.T005NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NvShift1'.</value>
      public string T0075NvShift1Bind => ToString( SoilProbeParams.T0075NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NvShift1'.</value>
      public string T01NvShift1Bind => ToString( SoilProbeParams.T01NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NvShift1'.</value>
      public string T0125NvShift1Bind => ToString( SoilProbeParams.T0125NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NvShift1'.</value>
      public string T015NvShift1Bind => ToString( SoilProbeParams.T015NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NvShift1'.</value>
      public string T02NvShift1Bind => ToString( SoilProbeParams.T02NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NvShift1'.</value>
      public string T03NvShift1Bind => ToString( SoilProbeParams.T03NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NvShift1'.</value>
      public string T05NvShift1Bind => ToString( SoilProbeParams.T05NvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NvShift2'.</value>
      public string T0025NvShift2Bind => ToString( SoilProbeParams.T0025NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NvShift2'.</value>
      public string T005NvShift2Bind => ToString( SoilProbeParams.T005NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NvShift2'.</value>
      public string T0075NvShift2Bind => ToString( SoilProbeParams.T0075NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NvShift2'.</value>
      public string T01NvShift2Bind => ToString( SoilProbeParams.T01NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NvShift2'.</value>
      public string T0125NvShift2Bind => ToString( SoilProbeParams.T0125NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NvShift2'.</value>
      public string T015NvShift2Bind => ToString( SoilProbeParams.T015NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NvShift2'.</value>
      public string T02NvShift2Bind => ToString( SoilProbeParams.T02NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NvShift2'.</value>
      public string T03NvShift2Bind => ToString( SoilProbeParams.T03NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NvShift2'.</value>
      public string T05NvShift2Bind => ToString( SoilProbeParams.T05NvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NvShift3'.</value>
      public string T0025NvShift3Bind => ToString( SoilProbeParams.T0025NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NvShift3'.</value>
      public string T005NvShift3Bind => ToString( SoilProbeParams.T005NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NvShift3'.</value>
      public string T0075NvShift3Bind => ToString( SoilProbeParams.T0075NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NvShift3'.</value>
      public string T01NvShift3Bind => ToString( SoilProbeParams.T01NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NvShift3'.</value>
      public string T0125NvShift3Bind => ToString( SoilProbeParams.T0125NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NvShift3'.</value>
      public string T015NvShift3Bind => ToString( SoilProbeParams.T015NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NvShift3'.</value>
      public string T02NvShift3Bind => ToString( SoilProbeParams.T02NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NvShift3'.</value>
      public string T03NvShift3Bind => ToString( SoilProbeParams.T03NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NvShift3'.</value>
      public string T05NvShift3Bind => ToString( SoilProbeParams.T05NvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNvShift1'.</value>
      public string CNvShift1Bind => ToString( SoilProbeParams.CNvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNvShift1'.</value>
      public string FiNvShift1Bind => ToString( SoilProbeParams.FiNvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNvShift1'.</value>
      public string TanFiNvShift1Bind => ToString( SoilProbeParams.TanFiNvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNvShift2'.</value>
      public string CNvShift2Bind => ToString( SoilProbeParams.CNvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNvShift2'.</value>
      public string FiNvShift2Bind => ToString( SoilProbeParams.FiNvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNvShift2'.</value>
      public string TanFiNvShift2Bind => ToString( SoilProbeParams.TanFiNvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNvShift3'.</value>
      public string CNvShift3Bind => ToString( SoilProbeParams.CNvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNvShift3'.</value>
      public string FiNvShift3Bind => ToString( SoilProbeParams.FiNvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNvShift3'.</value>
      public string TanFiNvShift3Bind => ToString( SoilProbeParams.TanFiNvShift3 );

      #endregion Срез-НВ-2

      #region Срез-НЗВ-2

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NzvShift1'.</value>
      public string T0025NzvShift1Bind => ToString( SoilProbeParams.T0025NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NzvShift1'.</value>
      public string T005NzvShift1Bind => ToString( SoilProbeParams.T005NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NzvShift1'.</value>
      public string T0075NzvShift1Bind => ToString( SoilProbeParams.T0075NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NzvShift1'.</value>
      public string T01NzvShift1Bind => ToString( SoilProbeParams.T01NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NzvShift1'.</value>
      public string T0125NzvShift1Bind => ToString( SoilProbeParams.T0125NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NzvShift1'.</value>
      public string T015NzvShift1Bind => ToString( SoilProbeParams.T015NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NzvShift1'.</value>
      public string T02NzvShift1Bind => ToString( SoilProbeParams.T02NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NzvShift1'.</value>
      public string T03NzvShift1Bind => ToString( SoilProbeParams.T03NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NzvShift1'.</value>
      public string T05NzvShift1Bind => ToString( SoilProbeParams.T05NzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NzvShift2'.</value>
      public string T0025NzvShift2Bind => ToString( SoilProbeParams.T0025NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NzvShift2'.</value>
      public string T005NzvShift2Bind => ToString( SoilProbeParams.T005NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NzvShift2'.</value>
      public string T0075NzvShift2Bind => ToString( SoilProbeParams.T0075NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NzvShift2'.</value>
      public string T01NzvShift2Bind => ToString( SoilProbeParams.T01NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NzvShift2'.</value>
      public string T0125NzvShift2Bind => ToString( SoilProbeParams.T0125NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NzvShift2'.</value>
      public string T015NzvShift2Bind => ToString( SoilProbeParams.T015NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NzvShift2'.</value>
      public string T02NzvShift2Bind => ToString( SoilProbeParams.T02NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NzvShift2'.</value>
      public string T03NzvShift2Bind => ToString( SoilProbeParams.T03NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NzvShift2'.</value>
      public string T05NzvShift2Bind => ToString( SoilProbeParams.T05NzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0025NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0025NzvShift3'.</value>
      public string T0025NzvShift3Bind => ToString( SoilProbeParams.T0025NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T005NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T005NzvShift3'.</value>
      public string T005NzvShift3Bind => ToString( SoilProbeParams.T005NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0075NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0075NzvShift3'.</value>
      public string T0075NzvShift3Bind => ToString( SoilProbeParams.T0075NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T01NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T01NzvShift3'.</value>
      public string T01NzvShift3Bind => ToString( SoilProbeParams.T01NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T0125NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T0125NzvShift3'.</value>
      public string T0125NzvShift3Bind => ToString( SoilProbeParams.T0125NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T015NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T015NzvShift3'.</value>
      public string T015NzvShift3Bind => ToString( SoilProbeParams.T015NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T02NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T02NzvShift3'.</value>
      public string T02NzvShift3Bind => ToString( SoilProbeParams.T02NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T03NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T03NzvShift3'.</value>
      public string T03NzvShift3Bind => ToString( SoilProbeParams.T03NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'T05NzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'T05NzvShift3'.</value>
      public string T05NzvShift3Bind => ToString( SoilProbeParams.T05NzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNzvShift1'.</value>
      public string CNzvShift1Bind => ToString( SoilProbeParams.CNzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNzvShift1'.</value>
      public string FiNzvShift1Bind => ToString( SoilProbeParams.FiNzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNzvShift1'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNzvShift1'.</value>
      public string TanFiNzvShift1Bind => ToString( SoilProbeParams.TanFiNzvShift1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNzvShift2'.</value>
      public string CNzvShift2Bind => ToString( SoilProbeParams.CNzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNzvShift2'.</value>
      public string FiNzvShift2Bind => ToString( SoilProbeParams.FiNzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNzvShift2'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNzvShift2'.</value>
      public string TanFiNzvShift2Bind => ToString( SoilProbeParams.TanFiNzvShift2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CNzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'CNzvShift3'.</value>
      public string CNzvShift3Bind => ToString( SoilProbeParams.CNzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FiNzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'FiNzvShift3'.</value>
      public string FiNzvShift3Bind => ToString( SoilProbeParams.FiNzvShift3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'TanFiNzvShift3'.
      /// </summary>
      /// <value>Строковое представление показателя 'TanFiNzvShift3'.</value>
      public string TanFiNzvShift3Bind => ToString( SoilProbeParams.TanFiNzvShift3 );

      #endregion Срез-НЗВ-2

      #endregion Параметры для вычисления сдвиговой прочности

      #region Показатели для определения схемы деформирования глинистых грунтов

      /// <summary>
      ///   Возвращает строковое представление показателя 'ShrinkWp'.
      /// </summary>
      /// <value>Строковое представление показателя 'ShrinkWp'.</value>
      public string ShrinkWpBind => ToString( SoilProbeParams.ShrinkWp );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ShrinkDd'.
      /// </summary>
      /// <value>Строковое представление показателя 'ShrinkDd'.</value>
      public string ShrinkDdBind => ToString( SoilProbeParams.ShrinkDd );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ShrinkDh'.
      /// </summary>
      /// <value>Строковое представление показателя 'ShrinkDh'.</value>
      public string ShrinkDhBind => ToString( SoilProbeParams.ShrinkDh );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ShrinkDv'.
      /// </summary>
      /// <value>Строковое представление показателя 'ShrinkDv'.</value>
      public string ShrinkDvBind => ToString( SoilProbeParams.ShrinkDv );

      #endregion Показатели для определения схемы деформирования глинистых грунтов

      #region Дополнительные параметры

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ceq'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ceq'.</value>
      public string CeqBind => ToString( SoilProbeParams.Ceq );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Efh'.
      /// </summary>
      /// <value>Строковое представление показателя 'Efh'.</value>
      public string EfhBind => ToString( SoilProbeParams.Efh );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ir'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ir'.</value>
      public string IrBind => ToString( SoilProbeParams.Ir );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Das'.
      /// </summary>
      /// <value>Строковое представление показателя 'Das'.</value>
      public string DasBind => ToString( SoilProbeParams.Das );

      /// <summary>
      ///   Возвращает строковое представление показателя 'J'.
      /// </summary>
      /// <value>Строковое представление показателя 'J'.</value>
      public string JBind => ToString( SoilProbeParams.J );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ddp'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ddp'.</value>
      public string DdpBind => ToString( SoilProbeParams.Ddp );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Humus'.
      /// </summary>
      /// <value>Строковое представление показателя 'Humus'.</value>
      public string HumusBind => ToString( SoilProbeParams.Humus );

      #endregion Дополнительные параметры

      #region Химический анализ грунтового раствора

      /// <summary>
      ///   Возвращает строковое представление показателя 'pH'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ph'.</value>
      public string PhBind => ToString( SoilProbeParams.pH );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Na'.
      /// </summary>
      /// <value>Строковое представление показателя 'Na'.</value>
      public string NaBind => ToString( SoilProbeParams.Na );

      /// <summary>
      ///   Возвращает строковое представление показателя 'K'.
      /// </summary>
      /// <value>Строковое представление показателя 'K'.</value>
      public string KBind => ToString( SoilProbeParams.K );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Na+K_sum'.
      /// </summary>
      /// <value>Строковое представление показателя 'Na+K_sum'.</value>
      public string NaKSumBind => ToString( SoilProbeParams.NaKSum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ca2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ca2'.</value>
      public string Ca2Bind => ToString( SoilProbeParams.Ca2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Mg2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Mg2'.</value>
      public string Mg2Bind => ToString( SoilProbeParams.Mg2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Fe'.
      /// </summary>
      /// <value>Строковое представление показателя 'Fe'.</value>
      public string FeBind => ToString( SoilProbeParams.Fe );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Kat_sum'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kat_sum'.</value>
      public string KatSumBind => ToString( SoilProbeParams.KatSum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'СО32-'.
      /// </summary>
      /// <value>Строковое представление показателя 'СО32-'.</value>
      public string Co32Bind => ToString( SoilProbeParams.Co32 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'HCO3-'.
      /// </summary>
      /// <value>Строковое представление показателя 'HCO3-'.</value>
      public string Hco3Bind => ToString( SoilProbeParams.Hco3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'SO42-'.
      /// </summary>
      /// <value>Строковое представление показателя 'SO42-'.</value>
      public string So42Bind => ToString( SoilProbeParams.So42 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cl'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cl'.</value>
      public string ClBind => ToString( SoilProbeParams.Cl );

      /// <summary>
      ///   Возвращает строковое представление показателя 'NO3'.
      /// </summary>
      /// <value>Строковое представление показателя 'NO3'.</value>
      public string No3Bind => ToString( SoilProbeParams.No3 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'An_sum'.
      /// </summary>
      /// <value>Строковое представление показателя 'An_sum'.</value>
      public string AnSumBind => ToString( SoilProbeParams.AnSum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ion_sum'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ion_sum'.</value>
      public string IonSumBind => ToString( SoilProbeParams.IonSum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'DryResidueCalced'.
      /// </summary>
      /// <value>Строковое представление показателя 'DryResidueCalced'.</value>
      public string DryResidueCalcedBind => ToString( SoilProbeParams.DryResidueCalced );

      /// <summary>
      ///   Возвращает строковое представление показателя 'DryResidue'.
      /// </summary>
      /// <value>Строковое представление показателя 'DryResidue'.</value>
      public string DryResidueBind => ToString( SoilProbeParams.DryResidue );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Degree_salinity'.
      /// </summary>
      /// <value>Строковое представление показателя 'Degree_salinity'.</value>
      public string DegreeSalinityBind => ToString( SoilProbeParams.DegreeSalinity );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Degree_gypsum'.
      /// </summary>
      /// <value>Строковое представление показателя 'Degree_gypsum'.</value>
      public string DegreeGypsumBind => ToString( SoilProbeParams.DegreeGypsum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Gypsum'.
      /// </summary>
      /// <value>Строковое представление показателя 'Gypsum'.</value>
      public string GypsumBind => ToString( SoilProbeParams.Gypsum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ElResistance'.
      /// </summary>
      /// <value>Строковое представление показателя 'ElResistance'.</value>
      public string ElResistanceBind => ToString( SoilProbeParams.ElResistance );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CurrDesity'.
      /// </summary>
      /// <value>Строковое представление показателя 'CurrDesity'.</value>
      public string CurrDesityBind => ToString( SoilProbeParams.CurrDesity );

      #endregion Химический анализ грунтового раствора

      #region Гранулометрический состав

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaMore200'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaMore200'.</value>
      public string GaMore200Bind => ToString( SoilProbeParams.GaMore200 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom100To200'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom100To200'.</value>
      public string GaFrom100To200Bind => ToString( SoilProbeParams.GaFrom100To200 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom60To100'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom60To100'.</value>
      public string GaFrom60To100Bind => ToString( SoilProbeParams.GaFrom60To100 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom40To60'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom40To60'.</value>
      public string GaFrom40To60Bind => ToString( SoilProbeParams.GaFrom40To60 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom20To40'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom20To40'.</value>
      public string GaFrom20To40Bind => ToString( SoilProbeParams.GaFrom20To40 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom10To20'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom10To20'.</value>
      public string GaFrom10To20Bind => ToString( SoilProbeParams.GaFrom10To20 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom5To10'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom5To10'.</value>
      public string GaFrom5To10Bind => ToString( SoilProbeParams.GaFrom5To10 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom2To5'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom2To5'.</value>
      public string GaFrom2To5Bind => ToString( SoilProbeParams.GaFrom2To5 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom1To2'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom1To2'.</value>
      public string GaFrom1To2Bind => ToString( SoilProbeParams.GaFrom1To2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom05To1'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom05To1'.</value>
      public string GaFrom05To1Bind => ToString( SoilProbeParams.GaFrom05To1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom025To05'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom025To05'.</value>
      public string GaFrom025To05Bind => ToString( SoilProbeParams.GaFrom025To05 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom01To025'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom01To025'.</value>
      public string GaFrom01To025Bind => ToString( SoilProbeParams.GaFrom01To025 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom005To01'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom005To01'.</value>
      public string GaFrom005To01Bind => ToString( SoilProbeParams.GaFrom005To01 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom001To005'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom001To005'.</value>
      public string GaFrom001To005Bind => ToString( SoilProbeParams.GaFrom001To005 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom0005To001'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom0005To001'.</value>
      public string GaFrom0005To001Bind => ToString( SoilProbeParams.GaFrom0005To001 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom0002To0005'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom0002To0005'.</value>
      public string GaFrom0002To0005Bind => ToString( SoilProbeParams.GaFrom0002To0005 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaFrom0001To0002'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaFrom0001To0002'.</value>
      public string GaFrom0001To0002Bind => ToString( SoilProbeParams.GaFrom0001To0002 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaLess0001'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaLess0001'.</value>
      public string GaLess0001Bind => ToString( SoilProbeParams.GaLess0001 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaLess001'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaLess001'.</value>
      public string GaLess001Bind => ToString( SoilProbeParams.GaLess001 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaLess0005'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaLess0005'.</value>
      public string GaLess0005Bind => ToString( SoilProbeParams.GaLess0005 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaLess0002'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaLess0002'.</value>
      public string GaLess0002Bind => ToString( SoilProbeParams.GaLess0002 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaSum'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaSum'.</value>
      public string GaSumBind => ToString( SoilProbeParams.GaSum );

      /// <summary>
      ///   Возвращает строковое представление показателя 'GaCu'.
      /// </summary>
      /// <value>Строковое представление показателя 'GaCu'.</value>
      public string GaCuBind => ToString( SoilProbeParams.GaCu );

      /// <summary>
      ///   Возвращает строковое представление показателя 'ShellQuantity'.
      /// </summary>
      /// <value>Строковое представление показателя 'ShellQuantity'.</value>
      public string ShellQuantityBind => ToString( SoilProbeParams.ShellQuantity );

      #endregion Гранулометрический состав

      #region Результаты лабораторного исследования свойств торфов

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pmin'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pmin'.</value>
      public string PminBind => ToString( SoilProbeParams.Pmin );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Pmax'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pmax'.</value>
      public string PmaxBind => ToString( SoilProbeParams.Pmax );

      /// <summary>
      /// Возвращает строковое представление показателя 'Pdmin'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pdmin'.</value>
      public string PdminBind => ToString( SoilProbeParams.Pdmin );

      /// <summary>
      /// Возвращает строковое представление показателя 'Pdmax'.
      /// </summary>
      /// <value>Строковое представление показателя 'Pdmax'.</value>
      public string PdmaxBind => ToString( SoilProbeParams.PdMax );

      /// <summary>
      /// Возвращает строковое представление показателя 'Emin'.
      /// </summary>
      /// <value>Строковое представление показателя 'Emin'.</value>
      public string EminBind => ToString( SoilProbeParams.EMin );

      /// <summary>
      /// Возвращает строковое представление показателя 'Emax'.
      /// </summary>
      /// <value>Строковое представление показателя 'Emax'.</value>
      public string EmaxBind => ToString( SoilProbeParams.EMax );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Id'.
      /// </summary>
      /// <value>Строковое представление показателя 'Id'.</value>
      public string IdBind => ToString( SoilProbeParams.Id );

      /// <summary>
      /// Возвращает строковое представление показателя 'Kf'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kf'.</value>
      public string KfBind => ToString( SoilProbeParams.Kf );

      /// <summary>
      /// Возвращает строковое представление показателя 'Kfr'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kfr'.</value>
      public string KfrBind => ToString( SoilProbeParams.Kfr );

      /// <summary>
      /// Возвращает строковое представление показателя 'Kfmin'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kfmin'.</value>
      public string KfminBind => ToString( SoilProbeParams.Kfmin );

      /// <summary>
      /// Возвращает строковое представление показателя 'Kfmax'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kfmax'.</value>
      public string KfmaxBind => ToString( SoilProbeParams.Kfmax );

      /// <summary>
      ///   Возвращает строковое представление показателя 'KWRT'.
      /// </summary>
      /// <value>Строковое представление показателя 'KWRT'.</value>
      public string KwrtBind => ToString( SoilProbeParams.Kwrt );

      #endregion Результаты лабораторного исследования свойств торфов

      /// <summary>
      ///   Возвращает строковое представление показателя 'Rw'.
      /// </summary>
      /// <value>Строковое представление показателя 'Rw'.</value>
      public string RwBind => ToString( SoilProbeParams.Rw );

      /// <summary>
      ///   Возвращает строковое представление показателя 'RcS'.
      /// </summary>
      /// <value>Строковое представление показателя 'RcS'.</value>
      public string RcSBind => ToString( SoilProbeParams.RcS );

      /// <summary>
      ///   Возвращает строковое представление показателя 'RcW'.
      /// </summary>
      /// <value>Строковое представление показателя 'RcW'.</value>
      public string RcWBind => ToString( SoilProbeParams.RcW );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CaCo3PercentRype'.
      /// </summary>
      /// <value>Строковое представление показателя 'CaCo3PercentRype'.</value>
      public string CaCo3PercentRypeBind => ToString( SoilProbeParams.CaCo3PercentRype );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CaMgCo32Percent'.
      /// </summary>
      /// <value>Строковое представление показателя 'CaMgCo32Percent'.</value>
      public string CaMgCo32PercentBind => ToString( SoilProbeParams.CaMgCo32Percent );

      /// <summary>
      ///   Возвращает строковое представление показателя 'LimeDolomiteType'.
      /// </summary>
      /// <value>Строковое представление показателя 'LimeDolomiteType'.</value>
      public string LimeDolomiteTypeBind
        {
        // This property does not go through ToString(SoilProbeParams). The lime/dolomite type is
        // held as text, so no precision applies.
        get
          {
          // The cell shows text only on the row for the mean. The value must also be a
          // StringNormResult. For every other statistic, or any other result type, the getter
          // returns null, not an empty string.
          if ( !( Model[ SoilProbeParams.LimeDolomiteType ] is StringNormResult p ) || Param != NormParam.Mean ) return null;
          // Only the Mean of the text result is read. So no other statistic of this property can
          // appear in the table.
          return p.Mean;
          }
        }

      /// <summary>
      /// Возвращает строковое представление показателя 'Ksof'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ksof'.</value>
      public string KsofBind => ToString( SoilProbeParams.Ksof );
      /// <summary>
      ///   Возвращает строковое представление показателя 'Kwr'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kwr'.</value>
      public string KwrBind => ToString( SoilProbeParams.KwR );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Qsr'.
      /// </summary>
      /// <value>Строковое представление показателя 'Qsr'.</value>
      public string QsrBind => ToString( SoilProbeParams.Qsr );

      /// <summary>
      ///   Возвращает строковое представление показателя 'HCl'.
      /// </summary>
      /// <value>Строковое представление показателя 'HCl'.</value>
      public string HclBind
        {
        // Like the lime/dolomite type, acid reaction is shown as a description, not as a number
        // formatted with a precision.
        get
          {
          // Three conditions give null: the result is not an HClNormResult, the row is not the
          // mean, or the mean has no value. Each of these leaves the cell blank.
          if ( ( !( Model[ SoilProbeParams.HCl ] is HClNormResult p ) ) ||
               ( Param != NormParam.Mean ) ||
               ( !p.Mean.HasValue ) )
            return null;
          // The stored mean is an enum value. Its description text is what appears in the table.
          return p.Mean.Value.GetDescription();
          }
        }

      #region Шифр испытаний грунтов при ориентировочной оценке их компрессионных свойств

      /// <summary>
      ///   Возвращает строковое представление показателя 'P1'.
      /// </summary>
      /// <value>Строковое представление показателя 'P1'.</value>
      public string P1Bind => ToString( SoilProbeParams.P1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'P2'.
      /// </summary>
      /// <value>Строковое представление показателя 'P2'.</value>
      public string P2Bind => ToString( SoilProbeParams.P2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Mt'.
      /// </summary>
      /// <value>Строковое представление показателя 'Mt'.</value>
      public string MtBind => ToString( SoilProbeParams.Mt );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Kfi'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kfi'.</value>
      public string KfiBind => ToString( SoilProbeParams.Kfi );

      /// <summary>
      /// Возвращает строковое представление показателя 'Ke'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ke'.</value>
      public string KeBind => ToString( SoilProbeParams.Ke );

      /// <summary>
      /// Возвращает строковое представление показателя 'Kl'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kl'.</value>
      public string KlBind => ToString( SoilProbeParams.Kl );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Kp'.
      /// </summary>
      /// <value>Строковое представление показателя 'Kp'.</value>
      public string KpBind => ToString( SoilProbeParams.Kp );

      /// <summary>
      /// Возвращает строковое представление показателя 'K1'.
      /// </summary>
      /// <value>Строковое представление показателя 'K1'.</value>
      public string K1Bind => ToString( SoilProbeParams.K1 );

      /// <summary>
      /// Возвращает строковое представление показателя 'K2'.
      /// </summary>
      /// <value>Строковое представление показателя 'K2'.</value>
      public string K2Bind => ToString( SoilProbeParams.K2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Fin1'.
      /// </summary>
      /// <value>Строковое представление показателя 'Fin1'.</value>
      public string Fin1Bind => ToString( SoilProbeParams.Fin1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Fin2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Fin2'.</value>
      public string Fin2Bind => ToString( SoilProbeParams.Fin2 );

      /// <summary>
      /// Возвращает строковое представление показателя 'Cn1'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cn1'.</value>
      public string Cn1Bind => ToString( SoilProbeParams.Cn1 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Cn2'.
      /// </summary>
      /// <value>Строковое представление показателя 'Cn2'.</value>
      public string Cn2Bind => ToString( SoilProbeParams.Cn2 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FinnDniis'.
      /// </summary>
      /// <value>Строковое представление показателя 'FinnDniis'.</value>
      public string FinnDniisBind => ToString( SoilProbeParams.FinnDniis );

      /// <summary>
      ///   Возвращает строковое представление показателя 'FikdDniis'.
      /// </summary>
      /// <value>Строковое представление показателя 'FikdDniis'.</value>
      public string FikdDniisBind => ToString( SoilProbeParams.FikdDniis );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CnnDniis'.
      /// </summary>
      /// <value>Строковое представление показателя 'CnnDniis'.</value>
      public string CnnDniisBind => ToString( SoilProbeParams.CnnDniis );

      /// <summary>
      ///   Возвращает строковое представление показателя 'CkdDniis'.
      /// </summary>
      /// <value>Строковое представление показателя 'CkdDniis'.</value>
      public string CkdDniisBind => ToString( SoilProbeParams.CkdDniis );

      /// <summary>
      /// Возвращает строковое представление показателя 'Edal'.
      /// </summary>
      /// <value>Строковое представление показателя 'Edal'.</value>
      public string EdalBind => ToString( SoilProbeParams.Edal );

      #endregion Шифр испытаний грунтов при ориентировочной оценке их компрессионных свойств

      #region Адгезия

      /// <summary>
      ///   Возвращает строковое представление показателя 'Ad'.
      /// </summary>
      /// <value>Строковое представление показателя 'Ad'.</value>
      public string AdBind => ToString( SoilProbeParams.Ad );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Aw'.
      /// </summary>
      /// <value>Строковое представление показателя 'Aw'.</value>
      public string AwBind => ToString( SoilProbeParams.Aw );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm100'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm100'.</value>
      public string Wadm100Bind => ToString( SoilProbeParams.Wadm100 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm098'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm098'.</value>
      public string Wadm098Bind => ToString( SoilProbeParams.Wadm098 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm096'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm096'.</value>
      public string Wadm096Bind => ToString( SoilProbeParams.Wadm096 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm095'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm095'.</value>
      public string Wadm095Bind => ToString( SoilProbeParams.Wadm095 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm093'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm093'.</value>
      public string Wadm093Bind => ToString( SoilProbeParams.Wadm093 );

      /// <summary>
      ///   Возвращает строковое представление показателя 'Wadm090'.
      /// </summary>
      /// <value>Строковое представление показателя 'Wadm090'.</value>
      public string Wadm090Bind => ToString( SoilProbeParams.Wadm090 );

      #endregion Адгезия
      }
  }
