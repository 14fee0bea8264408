using System.Drawing;
using System.Windows.Forms;
using NGridDrawer.Draw;
using NGridDrawer.Partitions;
using Xunit;

namespace Ralnenex.Tests
{
    // NGridDrawer: a grid cut into printed pages, rows by the page height, columns by its width.
    public class NGridDrawerTests
    {
        [Fact]
        public void PartitionGrid_SplitsRowsAndColumnsByPageSize()
        {
            // Rows 30,30,50 on pages 70 high: [0..1] and [2]; columns 40,40,40 on pages 90 wide: [0..1] and [2].
            var grid = new PartitionGrid(new[] { 30f, 30f, 50f }, new[] { 40f, 40f, 40f },
                                         PartitionOrder.OrderByColumnFirst, new[] { 70f }, new[] { 90f });

            Assert.Equal(2, grid.PartitionLevelCount);
            Assert.Equal(1, grid.PartitionLevel(0).LastRow);
            Assert.Equal(2, grid.PartitionLevel(1).FirstRow);
            Assert.Equal(2, grid.PartitionColumnCount);
            Assert.Equal(80f, grid.PartitionColumn(0).Width);
            // Down then over: level 1 of column 0 comes before level 0 of column 1.
            var second = grid.NextElement(grid.FirstElement);
            Assert.Equal(1, second.LevelId);
            Assert.Equal(0, second.ColumnId);
        }

        [Fact]
        public void NativeDrawer_CutsDataGridViewIntoPages()
        {
            using (var gridView = new DataGridView { AllowUserToAddRows = false, ColumnHeadersHeight = 20 })
            using (var bitmap = new Bitmap(10, 10))
            using (var graphic = Graphics.FromImage(bitmap))
            {
                for (int c = 0; c < 3; c++) gridView.Columns.Add("c" + c, "K" + c);
                gridView.Columns[1].Visible = false;
                foreach (DataGridViewColumn column in gridView.Columns) column.Width = 100;
                for (int r = 0; r < 10; r++) gridView.Rows.Add("a", "b", "c");
                foreach (DataGridViewRow row in gridView.Rows) row.Height = 25;

                var drawer = new DataGridViewNativeDrawer(gridView);
                // Pages 170 high less the 20 header rows leave 150: 6 rows a page; 150 wide: one column a page.
                var partition = drawer.BuildPartition(graphic, new[] { 170f }, new[] { 150f });

                Assert.Equal(2, drawer.ColumnCount);
                Assert.Equal(2, partition.PartitionLevelCount);
                Assert.Equal(5, partition.PartitionLevel(0).LastRow);
                Assert.Equal(2, partition.PartitionColumnCount);
                Assert.Equal(2, drawer.Mapping.ColumnIndex(partition.PartitionColumn(1).FirstColumn));
            }
        }
    }
}
