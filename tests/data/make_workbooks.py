#!/usr/bin/python3
# Writes the two sample workbooks the ValraDor spreadsheet tests read (Debian's python3-xlwt and
# python3-openpyxl): sheet "Words" (text, integer, real, date, boolean) and sheet "Notes".
import datetime, openpyxl, xlwt

WORDS = [("Word", "Count", "Score", "Seen", "Known"),
         ("中国", 42, 3.5, datetime.datetime(2024, 3, 1), True),
         ("日本", 7, 0.25, datetime.datetime(2023, 12, 31), False)]
NOTES = [("Note", "Page"), ("第一", 1)]

book = xlwt.Workbook(encoding="utf-8")
dates = xlwt.easyxf(num_format_str="yyyy-mm-dd")
for name, rows in (("Words", WORDS), ("Notes", NOTES)):
    sheet = book.add_sheet(name)
    for r, row in enumerate(rows):
        for c, value in enumerate(row):
            sheet.write(r, c, value, dates) if isinstance(value, datetime.datetime) else sheet.write(r, c, value)
book.save("sample.xls")

book = openpyxl.Workbook()
book.remove(book.active)
for name, rows in (("Words", WORDS), ("Notes", NOTES)):
    sheet = book.create_sheet(name)
    for row in rows:
        sheet.append(row)
book.save("sample.xlsx")
