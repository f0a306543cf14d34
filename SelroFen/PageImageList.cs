/*
 * A named list of Image objects with no members of its own.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SelroFen
{
    class PageImageList : List<Image>
    {
        
    }
}
