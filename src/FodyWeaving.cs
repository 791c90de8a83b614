// PropertyChanged.Fody weaves only the models that rely on it; the others raise their changes by hand.
[assembly: PropertyChanged.FilterType(@"^WpfCommon\.Models\.(ChannelTag|TagChannel|ChannelDisplayParamSetting|ChlRightMenuItem|CommonItemModel|ConfigTreeNode|DataTitleRightMenuItem|MainChannelModel)$")]
