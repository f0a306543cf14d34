/*
 * Lists five zoom settings, from actual size to a custom value.
 */
namespace SelroFen
  {
  enum ZoomMode
    { 
    ActualSize, 
    FullPage, 
    PageWidth, 
    TwoPages, 
    Custom
    }
  }
